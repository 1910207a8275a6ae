/*
 * Gives create, update, delete, list and lookup-by-key access to Department rows. Writes commit
 * immediately through SaveChanges and return true, or false when SaveChanges returns -1 or the row
 * to delete is absent.
 */
using Hotel_Management_System.Models;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace Hotel_Management_System.DAL
{
    public class DepartmentDAL
    {
        HMSYSTEMEntities db;
        public DepartmentDAL()
        {
            db = new HMSYSTEMEntities();
        }
        public bool addDepartment(Department department)
        {
            db.Department.Add(department);
            if (db.SaveChanges() == -1)
            {
                return false;
            }
            return true;
        }
        public bool updateDepartment(Department department)
        {
            // No lookup happens first, so an id that matches no row makes the UPDATE affect
            // nothing. EF6 reports that by throwing a concurrency exception rather than returning
            // false.
            db.Entry(department).State = EntityState.Modified;
            if (db.SaveChanges() == -1)
            {
                return false;
            }
            return true;
        }
        public bool removeDepartment(int id)
        {
            Department department = db.Department.Find(id);
            if (department == null)
            {
                return false;
            }
            db.Department.Remove(department);
            if (db.SaveChanges() == -1)
            {
                return false;
            }
            return true;
        }

        public List<Department> listDepartment()
        {
            return db.Department.ToList();
        }

        public Department findDepartment(int id)
        {
            return db.Department.Find(id);
        }
    }
}
