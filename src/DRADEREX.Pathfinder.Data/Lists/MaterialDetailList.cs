using System;
using System.Collections.Generic;
using System.ComponentModel;

using DRADEREX.Pathfinder.Data.DataObjects;

using DRADEREX.Pathfinder.Data.Interfaces;

namespace DRADEREX.Pathfinder.Data.Lists
{
      /// <summary>
      ///     Class that represents a collection of material details
      /// </summary>
   public class MaterialDetailList : BindingList<IMaterialDetail>
   {
      #region Data Members
      
      IMaterial material;
      
      #endregion Data Members

      #region Properties

      /// <summary>
      ///     Property that manages the list's underlying material
      /// </summary>
      public IMaterial Material
      {
         get
         {
            return material;
         }

         set
         {
            material = value;
         }
      }

      /// <summary>
      ///     Property to get the list as a list of <paramref name="IMaterialDetail"/> objects
      /// </summary>
      public List<IMaterialDetail> List
      {
         get
         {
            List<IMaterialDetail> _list = new List<IMaterialDetail>();
            
            foreach (IMaterialDetail detail in this.Items)
            {
               _list.Add(detail);
            }
            
            return _list;
         }
      }

      #endregion Properties

      #region BindingList

      /// <summary>
      ///     Method to find a material detail with the given thickness
      /// </summary>
      /// <param name="thickness"><see cref="float"/></param>
      /// <returns><see cref="Int32"/> index within this list of the material detail that has the given thickness</returns>
      public int FindThickness(float thickness)
      {
         for (int i = 0; i < this.Items.Count; i++)
         {
            if (this.Items[i].Thickness == thickness)
               return i;
         }

         return -1;
      }

      /// <summary>
      ///     Method to reshuffle the list and insert the last item at the preferred valid location
      /// </summary>
      /// <returns><see cref="Int32"/> the index within this list where the new item is located</returns>
      public int ReshuffleList()
      {
         int insertionPoint = this.ValidLocationInList(this.Items[this.Items.Count - 1]);

         if (-1 != insertionPoint)
         {
            IMaterialDetail detailToInsert = this.Items[this.Items.Count - 1];

            for (int i = insertionPoint; i < this.Items.Count; i++)
            {
               IMaterialDetail tempDetail = this.Items[i];

               this.Items[i] = detailToInsert;

               detailToInsert = tempDetail;
            }

            this.ResetBindings();
         }

         return insertionPoint;
      }

      /// <summary>
      ///     Method to get the insertion location for a new material detail within this list
      /// </summary>
      /// <param name="detailToInsert"><see cref="IMaterialDetail"/></param>
      /// <returns><see cref="Int32"/> index within this list where the new detail should be inserted</returns>
      private int ValidLocationInList(IMaterialDetail detailToInsert)
      {
         int insertionPoint = -99;


         for (int tempIndex = 0; tempIndex < this.Items.Count - 1; tempIndex++)
         {
            if (detailToInsert.Thickness < this.Items[tempIndex].Thickness)
            {
               insertionPoint = tempIndex;
               break;
            }
         }

         if (-99 == insertionPoint)
         {
            insertionPoint = this.Items.Count - 1;
         }

         return insertionPoint;
      }

      #endregion BindingList
   }
}
