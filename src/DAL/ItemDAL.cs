/*
 * Serves Item and the two item-per-reservation tables through one shared context, so entities read
 * by any method stay tracked for every later write on the same instance. Each table gets the same
 * five operations, and writes commit on the spot and return a bool.
 */
using Hotel_Management_System.Models;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace Hotel_Management_System.DAL
{
    public class ItemDAL
    {
        HMSYSTEMEntities db;
        public ItemDAL()
        {
            db = new HMSYSTEMEntities();
        }
        /// <summary>
        /// Item_Id is left to the database to generate by EF's convention for an int key, and
        /// SaveChanges fills it into the passed object. A save that throws propagates instead of
        /// returning false.
        /// </summary>
        public bool addItem(Item item)
        {
            db.Item.Add(item);
            if (db.SaveChanges() == -1)
            {
                return false;
            }
            return true;
        }
        public bool updateItem(Item item)
        {
            // Because the context is shared, passing a detached copy of an Item that listItem or
            // findItem already loaded in this instance fails with an EF key conflict instead of
            // saving.
            db.Entry(item).State = EntityState.Modified;
            if (db.SaveChanges() == -1)
            {
                return false;
            }
            return true;
        }
        public bool removeItem(int id)
        {
            Item item = db.Item.Find(id);
            if (item == null)
            {
                return false;
            }
            db.Item.Remove(item);
            if (db.SaveChanges() == -1)
            {
                return false;
            }
            return true;
        }

        public List<Item> listItem()
        {
            return db.Item.ToList();
        }

        public Item findItem(int id)
        {
            return db.Item.Find(id);
        }

        /// <summary>
        /// Reservation_Id and Item_Id are stored as given; nothing here checks that the reservation
        /// or item exists, so any such rule rests with the database.
        /// </summary>
        public bool addItem_Reservation_Purchased(Item_Reservation_Purchased item_Reservation_Purchased)
        {
            db.Item_Reservation_Purchased.Add(item_Reservation_Purchased);
            if (db.SaveChanges() == -1)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Sub_Total is store-computed, so EF leaves it out of the UPDATE and re-reads it after the
        /// save; setting it on the passed object has no effect on the row.
        /// </summary>
        public bool updateItem_Reservation_Purchased(Item_Reservation_Purchased item_Reservation_Purchased)
        {
            db.Entry(item_Reservation_Purchased).State = EntityState.Modified;
            if (db.SaveChanges() == -1)
            {
                return false;
            }
            return true;
        }
        public bool removeItem_Reservation_Purchased(int id)
        {
            Item_Reservation_Purchased item_Reservation_Purchased = db.Item_Reservation_Purchased.Find(id);
            if (item_Reservation_Purchased == null)
            {
                return false;
            }
            db.Item_Reservation_Purchased.Remove(item_Reservation_Purchased);
            if (db.SaveChanges() == -1)
            {
                return false;
            }
            return true;
        }

        public List<Item_Reservation_Purchased> listItem_Reservation_Purchased()
        {
            return db.Item_Reservation_Purchased.ToList();
        }

        public Item_Reservation_Purchased findItem_Reservation_Purchased(int id)
        {
            return db.Item_Reservation_Purchased.Find(id);
        }

        /// <summary>
        /// Complimentory rows carry only a quantity and no price, so unlike the purchased table
        /// there is no computed total to read back after the insert.
        /// </summary>
        public bool addItem_Reservation_Complimentory(Item_Reservation_Complimentory item_Reservation_Complimentory)
        {
            db.Item_Reservation_Complimentory.Add(item_Reservation_Complimentory);
            if (db.SaveChanges() == -1)
            {
                return false;
            }
            return true;
        }
        public bool updateItem_Reservation_Complimentory(Item_Reservation_Complimentory item_Reservation_Complimentory)
        {
            db.Entry(item_Reservation_Complimentory).State = EntityState.Modified;
            if (db.SaveChanges() == -1)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Looks up by Item_Res_Complimentory_Id, not by reservation, so clearing every
        /// complimentory item of one reservation takes one call per row.
        /// </summary>
        public bool removeItem_Reservation_Complimentory(int id)
        {
            Item_Reservation_Complimentory item_Reservation_Complimentory = db.Item_Reservation_Complimentory.Find(id);
            if (item_Reservation_Complimentory == null)
            {
                return false;
            }
            db.Item_Reservation_Complimentory.Remove(item_Reservation_Complimentory);
            if (db.SaveChanges() == -1)
            {
                return false;
            }
            return true;
        }

        public List<Item_Reservation_Complimentory> listItem_Reservation_Complimentory()
        {
            return db.Item_Reservation_Complimentory.ToList();
        }

        public Item_Reservation_Complimentory findItem_Reservation_Complimentory(int id)
        {
            return db.Item_Reservation_Complimentory.Find(id);
        }
    }
}
