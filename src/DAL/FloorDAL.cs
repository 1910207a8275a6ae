/*
 * Gives Floor data access through one context per FloorDAL. Writes are committed one call at a
 * time, so each method's save is its own transaction and none is batched with another.
 */
using Hotel_Management_System.Models;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace Hotel_Management_System.DAL
{
    public class FloorDAL
    {
        HMSYSTEMEntities db;
        public FloorDAL()
        {
            db = new HMSYSTEMEntities();
        }
        public bool addFloor(Floor floor)
        {
            db.Floor.Add(floor);
            if (db.SaveChanges() == -1)
            {
                return false;
            }
            return true;
        }
        public bool updateFloor(Floor floor)
        {
            db.Entry(floor).State = EntityState.Modified;
            if (db.SaveChanges() == -1)
            {
                return false;
            }
            return true;
        }
        public bool removeFloor(int id)
        {
            Floor floor = db.Floor.Find(id);
            if (floor == null)
            {
                return false;
            }
            db.Floor.Remove(floor);
            if (db.SaveChanges() == -1)
            {
                return false;
            }
            return true;
        }

        public List<Floor> listFloor()
        {
            // ToList runs the query at once and returns a snapshot. Rows added or removed later
            // through this DAL do not show up in, or vanish from, a list already returned.
            return db.Floor.ToList();
        }

        public Floor findFloor(int id)
        {
            return db.Floor.Find(id);
        }
    }
}
