/*
 * Holds sequences and turns changes to them into two events for listeners of the list. Each
 * sequence that is added or inserted is subscribed for its own PropertyChanged, which is relayed
 * with the sequence as sender. It is also subscribed for its StepListItemAddedOrRemoved, which is
 * re-raised as this list's added/removed event. A change to the steps inside any held sequence
 * therefore looks to listeners the same as adding or removing a sequence. Remove, RemoveAt and
 * Clear detach both handlers, so removed sequences stop reaching the list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.DataObjects;

namespace DRADEREX.Pathfinder.Data.Lists
{
   public class SequenceList : Collection<ISequence>
   {
      public event EventHandler ListItemAddedRemovedEvent;

      public event EventHandler ListItemPropertyChanged;

      public SequenceList()
      {
      }

      #region Public Methods

      public new int Insert(int index, ISequence item)
      {
         this.Items.Insert(index, item);

         item.PropertyChanged += new EventHandler(item_PropertyChanged);

         // This subscription makes step changes inside the sequence surface as this list's
         // added/removed event.
         item.StepListItemAddedOrRemoved += new EventHandler(item_StepListItemAddedOrRemoved);

         SendListItemAddedRemoved();

         return IndexOf(item);
      }

      public new int Add(ISequence item)
      {
         this.Items.Add(item);

         item.PropertyChanged += new EventHandler(item_PropertyChanged);

         item.StepListItemAddedOrRemoved += new EventHandler(item_StepListItemAddedOrRemoved);

         SendListItemAddedRemoved();

         return IndexOf(item);
      }

      public new bool Remove(ISequence item)
      {
         bool returnValue = false;

         if (this.Items.Contains(item) == true)
         {
            returnValue = this.Items.Remove(item);

            if (returnValue == true)
            {
               item.PropertyChanged -= new EventHandler(item_PropertyChanged);

               item.StepListItemAddedOrRemoved -= new EventHandler(item_StepListItemAddedOrRemoved);
            }
         }

         // Fires even when the sequence was not found, unlike RemoveAt, which fires only after an
         // actual removal.
         SendListItemAddedRemoved();

         return returnValue;
      }

      public new bool RemoveAt(int index)
      {
         bool returnValue = false;

         int oldCount = this.Items.Count;

         if (index > -1 && index < this.Items.Count)
         {
            ISequence item = this.Items[index];

            this.Items.RemoveAt(index);

            item.PropertyChanged -= new EventHandler(item_PropertyChanged);

            item.StepListItemAddedOrRemoved -= new EventHandler(item_StepListItemAddedOrRemoved);

            // Count now reflects the removal, so 2 before and 1 after gives true.
            returnValue = (oldCount - 1) == Count;

            if (returnValue == true)
            {
               SendListItemAddedRemoved();
            }
         }

         return returnValue;
      }

      public new void Clear()
      {
         // Taken before clearing, so clearing an already empty list raises no event.
         bool notify = this.Items.Count > 0;

         foreach (ISequence item in this.Items)
         {
            item.PropertyChanged -= new EventHandler(item_PropertyChanged);

            item.StepListItemAddedOrRemoved -= new EventHandler(item_StepListItemAddedOrRemoved);
         }

         this.Items.Clear();

         if (notify)
         {
            this.SendListItemAddedRemoved();
         }
      }

      public new ISequence[] ToArray()
      {
         ISequence[] returnArray = new ISequence[this.Items.Count];

         this.Items.CopyTo(returnArray, 0);

         return returnArray;
      }

      #endregion Public Methods

      #region Events Methods

      private void SendListItemAddedRemoved()
      {
         if (ListItemAddedRemovedEvent != null)
         {
            ListItemAddedRemovedEvent(this, EventArgs.Empty);
         }
      }

      private void item_PropertyChanged(object sender, EventArgs e)
      {
         if (ListItemPropertyChanged != null)
         {
            ListItemPropertyChanged(sender, e);
         }
      }

      private void item_StepListItemAddedOrRemoved(object sender, EventArgs e)
      {
         // Re-raised with this list as sender, so the sequence that changed is not passed on.
         SendListItemAddedRemoved();
      }

      #endregion Events Methods
   }
}
