/*
 * Wraps one context for Employee rows, offering add, edit, remove, ListEmployee and findEmployee.
 * The write methods save immediately and turn the outcome into a bool.
 */
using Hotel_Management_System.Models;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace Hotel_Management_System.DAL
{
    public class EmployeeDAL
    {
        HMSYSTEMEntities db;
        public EmployeeDAL()
        {
            db = new HMSYSTEMEntities();
        }
        public bool addEmployee(Employee employee)
        {
            db.Employee.Add(employee);
            if (db.SaveChanges() == -1)
            {
                return false;
            }
            return true;
        }
        public bool editEmployee(Employee employee)
        {
            // Employee_id must hold the existing row's key, since it becomes the WHERE of the
            // UPDATE. Every other column is overwritten, nulls included, so a partly filled object
            // blanks the rest of the row.
            db.Entry(employee).State = EntityState.Modified;
            if (db.SaveChanges() == -1)
            {
                return false;
            }
            return true;
        }
        public bool removeEmployee(int id)
        {
            Employee employee = db.Employee.Find(id);
            if (employee == null)
            {
                return false;
            }
            db.Employee.Remove(employee);
            if (db.SaveChanges() == -1)
            {
                return false;
            }
            return true;
        }

        public List<Employee> ListEmployee()
        {
            return db.Employee.ToList();
        }

        public Employee findEmployee(int id)
        {
            return db.Employee.Find(id);
        }
    }
}
