/*
 * Keeps the ordered features of a profile and relays their change notifications to listeners of
 * the list. Every feature that enters through Insert or Add has its PropertyChanged and
 * SequencePropertyChanged subscribed. Those subscriptions are removed again on Remove or RemoveAt,
 * so the list's two relay events carry only the features it holds. The overloads that take a
 * notify flag let a caller change membership without raising the added/removed event, while the
 * single-argument forms pass true. CreateMirrorImage extends the list by appending copies of its
 * own features in reverse order.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.DataObjects;

using DRADEREX.Pathfinder.Utilities.Delegates;

namespace DRADEREX.Pathfinder.Data.Lists
{
   public class ProfileFeatureList : Collection<IProfileFeature>
   {
      public ProfileFeatureList()
      {

      }

      #region Public Methods

      public new int Insert(int index, IProfileFeature item)
      {
         // Hides Collection.Insert, so only calls made through a ProfileFeatureList reference
         // reach this subscribing version.
         return this.Insert(index, item, true);
      }

      public int Insert(int index, IProfileFeature item, bool notify)
      {
         this.Items.Insert(index, item);

         item.PropertyChanged += new BoolBoolDelegate(SendItemPropertyChanged);
         
         // Sequence-related changes get their own relay event, separate from ordinary property
         // changes.
         item.SequencePropertyChanged += new EmptyDelegate(SendItemSequencePropertyChanged);

         if (notify == true)
         {
            this.SendListItemAddedRemoved();
         }

         // Returns the first matching index, which differs from index when an equal feature
         // already sits earlier in the list.
         return this.IndexOf(item);
      }

      public new int Add(IProfileFeature item)
      {
         return this.Add(item, true);
      }

      public int Add(IProfileFeature item, bool notify)
      {
         //
         // add the item to this list
         this.Items.Add(item);

         //
         // set the event handlers for the item
         item.PropertyChanged += new BoolBoolDelegate(SendItemPropertyChanged);

         item.SequencePropertyChanged += new EmptyDelegate(SendItemSequencePropertyChanged);

         //
         // notify if needed
         if (notify == true)
         {
            this.SendListItemAddedRemoved();
         }

         return IndexOf(item);
      }

      public new bool Remove(IProfileFeature item)
      {
         return this.Remove(item, true);
      }

      public bool Remove(IProfileFeature item, bool notify)
      {
         bool returnValue = false;

         if (this.Items.Contains(item) == true)
         {
            returnValue = this.Items.Remove(item);

            if (returnValue == true)
            {
               item.PropertyChanged -= new BoolBoolDelegate(SendItemPropertyChanged);

               item.SequencePropertyChanged -= new EmptyDelegate(SendItemSequencePropertyChanged);
            }
         }

         // With notify true, the event fires even when the feature was not in the list.
         if (notify == true)
         {
            this.SendListItemAddedRemoved();
         }

         return returnValue;
      }

      public new bool RemoveAt(int index)
      {
         bool returnValue = false;

         int oldCount = this.Items.Count;

         if (index > -1 && index < this.Items.Count)
         {
            IProfileFeature removedItem = this.Items[index];

            this.Items.RemoveAt(index);

            // Handlers are detached after removal; the local reference keeps the feature reachable
            // for that step.
            removedItem.PropertyChanged -= new BoolBoolDelegate(SendItemPropertyChanged);

            removedItem.SequencePropertyChanged -= new EmptyDelegate(SendItemSequencePropertyChanged);

            // Compares the shrunken count with the one taken before; for example, 4 before and 3
            // after gives true and raises the event.
            returnValue = (oldCount - 1) == Count;

            if (returnValue == true)
            {
               this.SendListItemAddedRemoved();
            }
         }

         return returnValue;
      }

      public new IProfileFeature[] ToArray()
      {
         IProfileFeature[] returnArray = new IProfileFeature[this.Items.Count];

         this.Items.CopyTo(returnArray, 0);

         return returnArray;
      }

      /// <summary>
      /// Appends mirrored copies so the profile runs back out the way it came. Starting below the
      /// last feature and walking down to the first, each feature is copied and added to the end.
      /// The start index is computed once, so appended features are never revisited; for A, B, C
      /// the loop copies B and then A, giving A, B, C, B', A'. The last feature is the turning
      /// point and is not copied, and a list of fewer than two features is left unchanged.
      /// </summary>
      public void CreateMirrorImage()
      {
         //
         // skip the last item of the list, walking back from the one before it
         for (int count = this.Count - 2; count >= 0; count--)
         {
            //
            // get the feature to mirror
            IProfileFeature mirrorFeature = this[count];

            // Null entries, and feature types without a case below, are skipped and add nothing.
            if (null != mirrorFeature)
            {
               //
               // mirror the feature
               switch (mirrorFeature.ProfileFeatureType)
               {
                  case ProfileFeatureType.Angle:
                  {
                     IProfileFeature newFeature = new Angle();

                     newFeature.Angle = mirrorFeature.Angle;

                     newFeature.OverbendAngle = mirrorFeature.OverbendAngle;

                     newFeature.ClampPressure = mirrorFeature.ClampPressure;

                     // Only the properties set here are copied; anything else on the new feature
                     // keeps whatever its constructor gives it. Each Add goes through the
                     // notifying overload, so one added/removed event is raised per appended
                     // feature.
                     this.Add(newFeature);

                     break;
                  }

                  case ProfileFeatureType.ClosedHem:
                  {
                     IProfileFeature newFeature = new ClosedHem();

                     newFeature.AngleDirection = mirrorFeature.AngleDirection;

                     newFeature.ClampPressure = mirrorFeature.ClampPressure;

                     newFeature.ClampClosedPosition = mirrorFeature.ClampClosedPosition;

                     this.Add(newFeature);

                     break;
                  }

                  case ProfileFeatureType.OpenHem:
                  {
                     IProfileFeature newFeature = new OpenHem();

                     newFeature.AngleDirection = mirrorFeature.AngleDirection;

                     newFeature.ClampPressure = mirrorFeature.ClampPressure;

                     newFeature.ClampClosedPosition = mirrorFeature.ClampClosedPosition;

                     this.Add(newFeature);

                     break;
                  }

                  case ProfileFeatureType.Radius:
                  {
                     IProfileFeature newFeature = new Radius();

                     newFeature.Radius = mirrorFeature.Radius;

                     newFeature.Arc = mirrorFeature.Arc;

                     newFeature.Quality = mirrorFeature.Quality;

                     newFeature.ClampPressure = mirrorFeature.ClampPressure;

                     this.Add(newFeature);

                     break;
                  }

                  case ProfileFeatureType.Segment:
                  {
                     IProfileFeature newFeature = new Segment();

                     // A segment carries only its length across.
                     newFeature.Length = mirrorFeature.Length;

                     this.Add(newFeature);

                     break;
                  }

                  case ProfileFeatureType.TearDropHem:
                  {
                     IProfileFeature newFeature = new TearDropHem();

                     newFeature.HemOffset = mirrorFeature.HemOffset;

                     newFeature.AngleDirection = mirrorFeature.AngleDirection;

                     newFeature.ClampPressure = mirrorFeature.ClampPressure;

                     newFeature.ClampClosedPosition = mirrorFeature.ClampClosedPosition;

                     this.Add(newFeature);

                     break;
                  }
               }
            }
         }
      }

      #endregion Public Methods

      #region Events Code

      public event EventHandler ListItemAddedRemovedEvent;

      public event BoolBoolDelegate ListItemPropertyChanged;

      public event EmptyDelegate ListItemSequencePropertyChanged;

      private void SendListItemAddedRemoved()
      {
         if (ListItemAddedRemovedEvent != null)
         {
            ListItemAddedRemovedEvent(this, EventArgs.Empty);
         }
      }

      private void SendItemPropertyChanged(
         bool criticalToProfile, bool forceCritical)
      {
         if (ListItemPropertyChanged != null)
         {
            // Passes both flags through unchanged; the feature that raised the change is not
            // forwarded.
            ListItemPropertyChanged(criticalToProfile, forceCritical);
         }
      }

      private void SendItemSequencePropertyChanged()
      {
         if (ListItemSequencePropertyChanged != null)
         {
            ListItemSequencePropertyChanged();
         }
      }

      #endregion Events Code
   }
}
