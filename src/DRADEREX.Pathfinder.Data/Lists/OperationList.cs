/*
 * Keeps an ordered collection of operations and turns changes to it into two events. One event is
 * raised after each add, insert, remove or clear. The other relays any held item's
 * PropertyChanged, with the item as sender. Each mutating method subscribes the list to an item as
 * it enters and unsubscribes as it leaves, so only items currently held are relayed. These methods
 * hide rather than override those of Collection, so code that reaches the list through a
 * Collection or IList reference bypasses both the subscriptions and the events.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.DataObjects;

namespace DRADEREX.Pathfinder.Data.Lists
{
   public class OperationList : Collection<IOperation>
   {
      public OperationList()
      {
      }

      #region Public Methods

      public new int Insert(int index, IOperation item)
      {
         this.Items.Insert(index, item);

         item.PropertyChanged += new EventHandler(item_PropertyChanged);

         this.SendListItemAddedRemoved();

         // Returns the first index holding an equal item, so inserting at index 3 an item already
         // present at index 0 reports 0.
         return IndexOf(item);
      }

      public new int Add(IOperation item)
      {
         this.Items.Add(item);

         item.PropertyChanged += new EventHandler(item_PropertyChanged);

         this.SendListItemAddedRemoved();

         return IndexOf(item);
      }

      public new bool Remove(IOperation item)
      {
         bool returnValue = false;

         if (this.Items.Contains(item) == true)
         {
            returnValue = this.Items.Remove(item);

            // Removing a separately created delegate still detaches the handler, because delegates
            // compare equal by target and method.
            item.PropertyChanged -= new EventHandler(item_PropertyChanged);
         }

         // Raised whether or not the item was found.
         this.SendListItemAddedRemoved();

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

            // Count now reads the shortened list, so this compares it with the count taken before
            // removal; for example, 5 before and 4 after gives true.
            returnValue = (oldCount - 1) == Count;

            if (returnValue == true)
            {
               this.SendListItemAddedRemoved();
            }
         }

         return returnValue;
      }

      public new void Clear()
      {
         foreach (IOperation item in this.Items)
         {
            item.PropertyChanged -= new EventHandler(item_PropertyChanged);
         }

         this.Items.Clear();

         this.SendListItemAddedRemoved();
      }

      public new IOperation[] ToArray()
      {
         IOperation[] returnArray = new IOperation[this.Items.Count];

         this.Items.CopyTo(returnArray, 0);

         return returnArray;
      }

      #endregion Public Methods

      #region Event Code

      public event EventHandler ListItemAddedRemovedEvent;

      public event EventHandler ListItemPropertyChanged;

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

      #endregion Event Code
   }
}
