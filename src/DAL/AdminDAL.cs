/*
 * Persists Admin rows through a private context that each instance creates once and keeps. Each
 * add, update or remove saves at once and reports a bool, while list and find read straight from
 * that context.
 */
using Hotel_Management_System.Models;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace Hotel_Management_System.DAL
{
    public class AdminDAL
    {
        HMSYSTEMEntities db;
        public AdminDAL()
        {
            db = new HMSYSTEMEntities();
        }
        public bool addAdmin(Admin admin)
        {
            db.Admin.Add(admin);
            if (db.SaveChanges() == -1)
            {
                return false;
            }
            return true;
        }
        public bool updateAdmin(Admin admin)
        {
            // Marking the entity Modified writes every mapped column, not just changed ones. If
            // this instance's context already tracks a different Admin object with the same key,
            // EF throws instead of saving.
            db.Entry(admin).State = EntityState.Modified;
            if (db.SaveChanges() == -1)
            {
                return false;
            }
            return true;
        }
        public bool removeAdmin(int id)
        {
            Admin admin = db.Admin.Find(id);
            if (admin == null)
            {
                return false;
            }
            db.Admin.Remove(admin);
            if (db.SaveChanges() == -1)
            {
                return false;
            }
            return true;
        }

        public List<Admin> listAdmin()
        {
            return db.Admin.ToList();
        }

        public Admin findAdmin(int id)
        {
            return db.Admin.Find(id);
        }
    }
}
