/*
 * Stores and reads Customer rows through one context held for the DAL object's life, so entities
 * loaded by listCustomer or findCustomer stay tracked until the object is dropped.
 */
using Hotel_Management_System.Models;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace Hotel_Management_System.DAL
{
    public class CustomerDAL
    {
        HMSYSTEMEntities db;
        public CustomerDAL()
        {
            db = new HMSYSTEMEntities();
        }
        public bool addCustomer(Customer customer)
        {
            db.Customer.Add(customer);
            // Any result from SaveChanges other than -1, zero included, counts as success. An
            // exception thrown by the save reaches the caller rather than becoming false.
            if (db.SaveChanges() == -1)
            {
                return false;
            }
            return true;
        }
        public bool updateCustomer(Customer customer)
        {
            db.Entry(customer).State = EntityState.Modified;
            if (db.SaveChanges() == -1)
            {
                return false;
            }
            return true;
        }
        public bool removeCustomer(int id)
        {
            // Find checks entities this context already tracks before querying. A missing id
            // returns false without calling SaveChanges, so removeCustomer(999) with no such row
            // leaves the database untouched.
            Customer customer = db.Customer.Find(id);
            if (customer == null)
            {
                return false;
            }
            db.Customer.Remove(customer);
            if (db.SaveChanges() == -1)
            {
                return false;
            }
            return true;
        }

        public List<Customer> listCustomer()
        {
            return db.Customer.ToList();
        }

        public Customer findCustomer(int id)
        {
            return db.Customer.Find(id);
        }
    }
}
