/*
 * Holds profile categories loaded from the database and keeps the database and memory in step for
 * each change made through this class. The constructor first asks the store manager to sync local
 * categories with the network, then loads the categories whose type matches the connection mode.
 * Additions are written through the store manager before they enter the list. Removals are deleted
 * through the transaction manager and leave the list only when that delete reports success. Name
 * lookups search the loaded items, whereas profile counts are queried from the load manager.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using DRADEREX.Pathfinder.Data.Managers;

using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.DataObjects;

namespace DRADEREX.Pathfinder.Data.Lists
{
   public class ProfileCategoryList : Collection<IProfileCategory>
   {
      bool initialized;

      public ProfileCategoryList()
      {
         this.initialized = false;

         this.Items.Clear();

         // Sync runs first, so the categories loaded below are read only after it has returned.
         DatabaseStoreManager.Instance.SyncLocalCategoriesWithNetwork();
         
         switch (DatabaseConnectionManager.Instance.ConnectionMode)
         {
            case DatabaseConnectionMode.LocalOnly:
            // Both modes that include a local database read the local categories; any mode not
            // listed here leaves the list empty.
            case DatabaseConnectionMode.LocalAndNetwork:
            {
               IList<IProfileCategory> categories =
                  DatabaseLoadManager.Instance.GetProfileCategories(
                     ProfileType.Local);

               foreach (IProfileCategory category in categories)
               {
                  this.Items.Add(category);
               }

               break;
            }

            case DatabaseConnectionMode.NetworkOnly:
            {
               IList<IProfileCategory> categories =
                  DatabaseLoadManager.Instance.GetProfileCategories(
                     ProfileType.Network);

               foreach (IProfileCategory category in categories)
               {
                  this.Items.Add(category);
               }

               break;
            }
         }

         this.initialized = true;
      }

      #region Public Methods

      public new int Insert(int index, IProfileCategory item)
      {
         // The store call comes first, so the item enters the list only after that call returns.
         DatabaseStoreManager.Instance.InsertProfileCategory(item);

         this.Items.Insert(index, item);
         
         return IndexOf(item);
      }

      public IProfileCategory Add()
      {
         // The new category comes from the load manager and is stored and appended with whatever
         // name that call gives it.
         IProfileCategory item = 
            DatabaseLoadManager.Instance.GetNewProfileCategory();

         DatabaseStoreManager.Instance.InsertProfileCategory(item);

         this.Items.Add(item);
         
         return item;
      }

      public new int Add(IProfileCategory item)
      {
         DatabaseStoreManager.Instance.InsertProfileCategory(item);

         this.Items.Add(item);
         
         return IndexOf(item);
      }

      public IProfileCategory Add(string categoryName)
      {
         IProfileCategory category =
            DatabaseLoadManager.Instance.GetNewProfileCategory();

         category.Name = categoryName;

         DatabaseStoreManager.Instance.InsertProfileCategory(category);

         this.Items.Add(category);

         return category;
      }

      public new bool Remove(IProfileCategory item)
      {
         bool returnValue = false;

         if (this.Items.Contains(item))
         {
            // Deletion in the database decides the outcome: if it returns false, the item stays in
            // the list and false is returned.
            returnValue =
               DatabaseTransactionManager.Instance.DeleteProfileCategory(item);

            if (returnValue)
            {
               returnValue = this.Items.Remove(item);
            }
         }

         return returnValue;
      }

      public new bool RemoveAt(int index)
      {
         bool returnValue = false;

         int oldCount = this.Items.Count;

         if (index > -1 && index < this.Items.Count)
         {
            returnValue = DatabaseTransactionManager.Instance.
               DeleteProfileCategory(
                  this.Items[index]);

            if (returnValue)
            {
               this.Items.RemoveAt(index);

               // Compares the count after removal with the count before, so 3 before and 2 after
               // yields true.
               returnValue = (oldCount - 1) == Count;
            }
         }

         return returnValue;
      }

      public new void Clear()
      {
         // Only empties the in-memory list; nothing is deleted from the database.
         this.Items.Clear();
      }

      public new IProfileCategory[] ToArray()
      {
         IProfileCategory[] returnArray = new IProfileCategory[this.Items.Count];

         this.Items.CopyTo(returnArray, 0);

         return returnArray;
      }

      public IProfileCategory this[string categoryName]
      {
         get
         {
            foreach (IProfileCategory category in this.Items)
            {
               // Case-sensitive comparison; the first category with a matching name wins, and null
               // is returned when none matches.
               if (category.Name == categoryName)
               {
                  return category;
               }
            }

            return null;
         }
      }

      public bool CategoryExists(string name)
      {
         foreach (IProfileCategory existingCategory in this.Items)
         {
            if (existingCategory.Name == name)
            {
               return true;
            }
         }

         return false;
      }

      public void UpdateCategory(IProfileCategory category,
         string newCategoryName)
      {
         if (this.Items.Contains(category))
         {
            // The name before the rename is kept and handed to the store along with the renamed
            // category; a category not in this list is left unchanged.
            string oldCategoryName = category.Name;
            
            category.Name = newCategoryName;

            DatabaseStoreManager.Instance.UpdateProfileCategory(oldCategoryName, category);
         }
      }

      public int ProfilesInCategory(IProfileCategory category)
      {
         // Counts come from the database, not from the items in this list.
         return DatabaseLoadManager.Instance.GetProfileCountByCategory(category);
      }

      public int ProfilesInSubCategory(IProfileCategory category, IProfileSubCategory subCategory)
      {
         return DatabaseLoadManager.Instance.GetProfileCountBySubCategory(category, subCategory);
      }

      #endregion Public Methods
   }
}
