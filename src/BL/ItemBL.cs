/*
 * Sits between callers and ItemDAL for three record kinds: items, purchased items tied to a
 * reservation, and complimentary items tied to a reservation. Items and purchased records are
 * checked for null or zero fields before add or edit, while complimentary records reach the DAL
 * unchecked. One ItemDAL instance serves all three groups.
 */
using System.Collections.Generic;
using Hotel_Management_System.DAL;
using Hotel_Management_System.Models;

namespace Hotel_Management_System.BL
{
    public class ItemBL
    {
        /// <summary>
        /// Shared by every method below, so all three record kinds go through the same data-access
        /// object.
        /// </summary>
        ItemDAL itemDAL = new ItemDAL();

        public bool addItem(Item item)
        {
            // A quantity of 0 is refused, so editItem cannot save an item whose stock is empty;
            // Room_CategoryController deducts stock only when at least 1 would remain, which keeps
            // its call here valid.
            if (item.Item_Quantity == 0 || item.Item_Type == null || item.Item_Name == null)
            {
                return false;
            }
            return itemDAL.addItem(item);
        }

        public bool editItem(Item item)
        {
            if (item.Item_Quantity == 0 || item.Item_Type == null || item.Item_Name == null)
            {
                return false;
            }
            return itemDAL.updateItem(item);
        }

        public bool removeItem(int id)
        {
            return itemDAL.removeItem(id);
        }

        public List<Item> listItem()
        {
            // Room_CategoryController uses this list to fill item choices in its forms.
            return itemDAL.listItem();
        }

        public Item findItem(int id)
        {
            return itemDAL.findItem(id);
        }

        // item reservation purchased
        public bool addItem_Reservation_Purchased(Item_Reservation_Purchased item_Reservation_Purchased)
        {
            // Price, reservation id and item id must all be non-zero; negative values are not
            // refused.
            if (item_Reservation_Purchased.Item_Res_Purchased_Price == 0 || item_Reservation_Purchased.Reservation_Id == 0 ||  item_Reservation_Purchased.Item_Id == 0)
            {
                return false;
            }
            return itemDAL.addItem_Reservation_Purchased(item_Reservation_Purchased);
        }

        public bool editItem_Reservation_Purchased(Item_Reservation_Purchased item_Reservation_Purchased)
        {
            if (item_Reservation_Purchased.Item_Res_Purchased_Price == 0 || item_Reservation_Purchased.Reservation_Id == 0 || item_Reservation_Purchased.Item_Id == 0)
            {
                return false;
            }
            return itemDAL.updateItem_Reservation_Purchased(item_Reservation_Purchased);
        }

        public bool removeItem_Reservation_Purchased(int id)
        {
            return itemDAL.removeItem_Reservation_Purchased(id);
        }

        public List<Item_Reservation_Purchased> listItem_Reservation_Purchased()
        {
            return itemDAL.listItem_Reservation_Purchased();
        }

        public Item_Reservation_Purchased findItem_Reservation_Purchased(int id)
        {
            // Returns whatever the DAL yields for the id, unchanged.
            return itemDAL.findItem_Reservation_Purchased(id);
        }

        // item reservation complimentory
        public bool addItem_Reservation_Complimentory(Item_Reservation_Complimentory item_Reservation_Complimentory)
        {
            // Unlike the purchased group, no field is checked for complimentary records; every add
            // and edit goes directly to the DAL.
            return itemDAL.addItem_Reservation_Complimentory(item_Reservation_Complimentory);
        }

        public bool editItem_Reservation_Complimentory(Item_Reservation_Complimentory item_Reservation_Complimentory)
        {
            return itemDAL.updateItem_Reservation_Complimentory(item_Reservation_Complimentory);
        }

        public bool removeItem_Reservation_Complimentory(int id)
        {
            return itemDAL.removeItem_Reservation_Complimentory(id);
        }

        public List<Item_Reservation_Complimentory> listItem_Reservation_Complimentory()
        {
            return itemDAL.listItem_Reservation_Complimentory();
        }

        public Item_Reservation_Complimentory findItem_Reservation_Complimentory(int id)
        {
            return itemDAL.findItem_Reservation_Complimentory(id);
        }
    }
}
