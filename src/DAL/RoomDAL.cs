/*
 * Manages Room rows with a single context per RoomDAL, an immediate SaveChanges on each write, and
 * a bool result for every write.
 */
using Hotel_Management_System.Models;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace Hotel_Management_System.DAL
{
    public class RoomDAL
    {
        HMSYSTEMEntities db;
        public RoomDAL()
        {
            db = new HMSYSTEMEntities();
        }
        public bool addRoom(Room room)
        {
            // Room_id is generated by the database under EF's int-key convention and filled into
            // the passed object by SaveChanges. Room_no, being a string, carries no uniqueness
            // check here.
            db.Room.Add(room);
            if (db.SaveChanges() == -1)
            {
                return false;
            }
            return true;
        }
        public bool updateRoom(Room room)
        {
            db.Entry(room).State = EntityState.Modified;
            if (db.SaveChanges() == -1)
            {
                return false;
            }
            return true;
        }
        public bool removeRoom(int id)
        {
            Room room = db.Room.Find(id);
            if (room == null)
            {
                return false;
            }
            db.Room.Remove(room);
            if (db.SaveChanges() == -1)
            {
                return false;
            }
            return true;
        }

        public List<Room> listRoom()
        {
            return db.Room.ToList();
        }

        /// <summary>
        /// Returns null for an id with no row, which callers must check before using the result.
        /// </summary>
        public Room findRoom(int id)
        {
            return db.Room.Find(id);
        }
    }
}
