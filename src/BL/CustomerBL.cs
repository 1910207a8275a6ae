/*
 * Guards customer writes with a null check before passing them to CustomerDAL; remove, list and
 * find go straight through. Add and edit apply the same rule, so input that add refuses is refused
 * by edit too.
 */
using System.Collections.Generic;
using Hotel_Management_System.DAL;
using Hotel_Management_System.Models;

namespace Hotel_Management_System.BL
{
    public class CustomerBL
    {
        /// <summary>
        /// The field bears its type's name; the calls below are made on this instance.
        /// </summary>
        CustomerDAL CustomerDAL = new CustomerDAL();

        public bool addCustomer(Customer customer)
        {
            // Seven fields, cnic among them, are tested only for null, so empty values reach the
            // DAL.
            if (customer.Customer_city == null || customer.Customer_cnic == null || customer.Customer_country == null || customer.Customer_email == null || customer.Customer_name == null || customer.Customer_nationality == null || customer.Customer_Profession == null)
            {
                return false;
            }
            return CustomerDAL.addCustomer(customer);
        }

        public bool editCustomer(Customer customer)
        {
            if (customer.Customer_city == null || customer.Customer_cnic == null || customer.Customer_country == null || customer.Customer_email == null || customer.Customer_name == null || customer.Customer_nationality == null || customer.Customer_Profession == null)
            {
                return false;
            }
            return CustomerDAL.updateCustomer(customer);
        }

        public bool removeCustomer(int id)
        {
            return CustomerDAL.removeCustomer(id);
        }

        public List<Customer> listCustomer()
        {
            return CustomerDAL.listCustomer();
        }

        public Customer findCustomer(int id)
        {
            return CustomerDAL.findCustomer(id);
        }
    }
}
