/*
 * Wraps one Entity Framework context to add, update, remove, list and look up room categories,
 * their items and item reservations, with the same pattern repeated for each of the three entity
 * sets. Every write calls SaveChanges at once and maps its result to a bool. Lookups return
 * entities tracked by that shared context, so later updates through the same instance see them.
 */
using Hotel_Management_System.Models;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Web;

namespace Hotel_Management_System.DAL
{
    public class Room_CategoryDAL
    {
        /// <summary>
        /// Created once per instance and never disposed here, so every entity loaded or added stays
        /// tracked for the object's lifetime.
        /// </summary>
        HMSYSTEMEntities db;
        public Room_CategoryDAL()
        {
            db = new HMSYSTEMEntities();
        }
        public bool addRoom_Category(Room_Category Room_Category)
        {
            db.Room_Category.Add(Room_Category);
            // SaveChanges returns the number of entries written, so any count, including zero,
            // yields true; exceptions it throws are not caught and reach the caller.
            if (db.SaveChanges() == -1)
            {
                return false;
            }
            return true;

        }
        public bool updateRoom_Category(Room_Category Room_Category)
        {
            // Setting Modified attaches the object and marks every property changed, so all
            // columns are written from it; if an entity with the same key is already tracked by
            // this context, for example after a find on this instance, EF raises an exception.
            db.Entry(Room_Category).State = EntityState.Modified;
            if (db.SaveChanges() == -1)
            {
                return false;
            }
            return true;
        }
        public bool removeRoom_Category(int id)
        {
            // Find returns null when no category has this key, and then nothing is removed.
            Room_Category Room_Category = db.Room_Category.Find(id);
            if (Room_Category == null)
            {
                return false;
            }
            db.Room_Category.Remove(Room_Category);
            if (db.SaveChanges() == -1)
            {
                return false;
            }
            return true;
        }

        public List<Room_Category> listRoom_Category()
        {
            // Loads the whole table into memory with no filter or ordering.
            return db.Room_Category.ToList();
        }

        public Room_Category findRoom_Category(int id)
        {
            // Find looks in the context's tracked entities first and only queries the database
            // when the key is not already loaded.
            return db.Room_Category.Find(id);
        }

        public bool addRoom_Category_Item(Room_Category_Item room_Category_Item)
        {
            db.Room_Category_Item.Add(room_Category_Item);
            if (db.SaveChanges() == -1)
            {
                return false;
            }
            return true;

        }
        public bool updateRoom_Category_Item(Room_Category_Item room_Category_Item)
        {

            db.Entry(room_Category_Item).State = EntityState.Modified;
            if (db.SaveChanges() == -1)
            {
                return false;
            }
            return true;
        }
        public bool removeRoom_Category_Item(int id)
        {
            Room_Category_Item Room_Category_Item = db.Room_Category_Item.Find(id);
            if (Room_Category_Item == null)
            {
                return false;
            }
            db.Room_Category_Item.Remove(Room_Category_Item);
            if (db.SaveChanges() == -1)
            {
                return false;
            }
            return true;
        }

        public List<Room_Category_Item> listRoom_Category_Item()
        {
            return db.Room_Category_Item.ToList();
        }

        public Room_Category_Item findRoom_Category_Item(int id)
        {
            // Unlike the category lookup, this always queries by RC_Item_Id and returns null when
            // no row matches.
            return db.Room_Category_Item.FirstOrDefault(fl => fl.RC_Item_Id == id);
        }


        public bool addRoom_Category_Item_Reservation(Room_Category_Item_Reservation room_Category_Item_Reservation)
        {
            db.Room_Category_Item_Reservation.Add(room_Category_Item_Reservation);
            if (db.SaveChanges() == -1)
            {
                return false;
            }
            return true;

        }
        public bool updateRoom_Category_Item_Reservation(Room_Category_Item_Reservation room_Category_Item_Reservation)
        {
            db.Entry(room_Category_Item_Reservation).State = EntityState.Modified;
            if (db.SaveChanges() == -1)
            {
                return false;
            }
            return true;
        }
        public bool removeRoom_Category_Item_Reservation(int id)
        {
            // Removal looks up by primary key, while findRoom_Category_Item_Reservation filters on
            // RCI_Reservation_Id.
            Room_Category_Item_Reservation Room_Category_Item_Reservation = db.Room_Category_Item_Reservation.Find(id);
            if (Room_Category_Item_Reservation == null)
            {
                return false;
            }
            db.Room_Category_Item_Reservation.Remove(Room_Category_Item_Reservation);
            if (db.SaveChanges() == -1)
            {
                return false;
            }
            return true;
        }

        public List<Room_Category_Item_Reservation> listRoom_Category_Item_Reservation()
        {
            return db.Room_Category_Item_Reservation.ToList();
        }

        public Room_Category_Item_Reservation findRoom_Category_Item_Reservation(int id)
        {
            return db.Room_Category_Item_Reservation.FirstOrDefault(fl => fl.RCI_Reservation_Id == id);
        }
    }
}
