/*
 * Holds the steps of a sequence and relays each held step's PropertyChanged, with the step as
 * sender, through ListItemPropertyChanged. Adding or inserting subscribes a step, and removing or
 * clearing unsubscribes it. No event is raised for changes in membership itself.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.DataObjects;

namespace DRADEREX.Pathfinder.Data.Lists
{
   public class SequenceStepList : Collection<ISequenceStep>
   {
      public SequenceStepList()
      {
      }

      #region Public Methods

      public new int Insert(int index, ISequenceStep item)
      {
         this.Items.Insert(index, item);

         item.PropertyChanged += new EventHandler(item_PropertyChanged);

         // Returns the first index of an equal step, which is not necessarily index.
         return IndexOf(item);
      }

      public new int Add(ISequenceStep item)
      {
         this.Items.Add(item);

         item.PropertyChanged += new EventHandler(item_PropertyChanged);

         return IndexOf(item);
      }

      public new bool Remove(ISequenceStep item)
      {
         bool returnValue = false;

         if (this.Items.Contains(item) == true)
         {
            // Unlike the other lists, the handler is detached before removal; the order does not
            // change the result, because the step is still referenced through item.
            item.PropertyChanged -= new EventHandler(item_PropertyChanged);
            returnValue = this.Items.Remove(item);
         }

         return returnValue;
      }

      public new bool RemoveAt(int index)
      {
         bool returnValue = false;

         int oldCount = this.Items.Count;

         if (index > -1 && index < this.Items.Count)
         {
            this.Items[index].PropertyChanged -= new EventHandler(item_PropertyChanged);
            this.Items.RemoveAt(index);

            // Compares the count after removal with the one before; for example, 6 before and 5
            // after gives true.
            returnValue = (oldCount - 1) == Count;
         }

         return returnValue;
      }

      public new void Clear()
      {
         foreach (ISequenceStep step in this.Items)
         {
            step.PropertyChanged -= new EventHandler(item_PropertyChanged);
         }

         // Handlers come off before the list is emptied, because the loop needs the items still in
         // place to reach them.
         this.Items.Clear();
      }

      public new ISequenceStep[] ToArray()
      {
         ISequenceStep[] returnArray = new ISequenceStep[this.Items.Count];

         this.Items.CopyTo(returnArray, 0);

         return returnArray;
      }

      #endregion Public Methods

      #region Events Member Functions

      public event EventHandler ListItemPropertyChanged;

      private void item_PropertyChanged(object sender, EventArgs e)
      {
         if (ListItemPropertyChanged != null)
         {
            ListItemPropertyChanged(sender, e);
         }
      }

      #endregion Events Member Functions
   }
}
