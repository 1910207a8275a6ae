using Hotel_Management_System.DAL;
using Hotel_Management_System.Models;
using System.Collections.Generic;
using System.Web;

namespace Hotel_Management_System.BL
{
    public class Room_CategoryBL
    {
        /// <summary>
        /// Each BL instance creates and keeps its own DAL instance, and every call below goes
        /// through it.
        /// </summary>
        private Room_CategoryDAL room_CategoryDAL = new Room_CategoryDAL();

        //bool method to add a room category
        public bool addRoom_Category(Room_Category room_Category)
        {
            // The name and rent must both be present before the data layer is called. An empty
            // name is not null, so it passes this check.
            if(room_Category.Category_Name == null || 
               room_Category.Room_Rent == null)
            {
                // Returning false here skips the data layer entirely, so callers get the same
                // false for a missing field as for a failed save.
                return false;
            }

            return room_CategoryDAL.addRoom_Category(room_Category);
        }

        //bool method to update a room category
        public bool editRoom_Category(Room_Category room_Category)
        {
            if (room_Category.Category_Name == null ||
               room_Category.Room_Rent == null)
            {
                return false;
            }

            return room_CategoryDAL.updateRoom_Category(room_Category);
        }

        //bool method to remove a room category
        public bool removeRoom_Category(int id)
        {
            // The id is passed on without any check here, so a zero or unknown id is left for the
            // data layer to handle.
            return room_CategoryDAL.removeRoom_Category(id);
        }

        //method to list all room category
        public List<Room_Category> listRoom_Category()
        {
            return room_CategoryDAL.listRoom_Category();
        }

        //method to find a room category
        public Room_Category findRoom_Category(int id)
        {
            // Whatever the data layer returns for an unknown id is passed straight back to the
            // caller.
            return room_CategoryDAL.findRoom_Category(id);
        }

        //bool method to add a room category item
        public bool addRoom_Category_Item(Room_Category_Item room_Category_Item)
        {
            // Zero counts as unset for each of these four fields, so a zero price or quantity is
            // rejected, while a negative value passes on to the data layer.
            if(room_Category_Item.Item_Id == 0 ||
               room_Category_Item.RC_Item_Price == 0 ||
               room_Category_Item.Room_Category_Id == 0 ||
               room_Category_Item.Item_Quantity == 0)
            {
                return false;
            }

            return room_CategoryDAL.addRoom_Category_Item(room_Category_Item);
        }

        //bool method to update a room category item
        public bool editRoom_Category_Item(Room_Category_Item room_Category_Item)
        {
            // These are the same four checks used when adding, so a record that could be added can
            // also be updated.
            if (room_Category_Item.Item_Id == 0 ||
               room_Category_Item.RC_Item_Price == 0 ||
               room_Category_Item.Room_Category_Id == 0 ||
               room_Category_Item.Item_Quantity == 0)
            {
                return false;
            }

            return room_CategoryDAL.updateRoom_Category_Item(room_Category_Item);
        }

        //bool method to remove a room category item
        public bool removeRoom_Category_Item(int id)
        {
            return room_CategoryDAL.removeRoom_Category_Item(id);
        }

        //method list all room category item
        public List<Room_Category_Item> listRoom_Category_Item()
        {
            return room_CategoryDAL.listRoom_Category_Item();
        }

        //method to find a room category item
        public Room_Category_Item findRoom_Category_Item(int id)
        {
            return room_CategoryDAL.findRoom_Category_Item(id);
        }

        //room_category_item_reservation

        //bool method to add a room category item reservation
        public bool addRoom_Category_Item_Reservation(Room_Category_Item_Reservation room_Category_Item_Reservation)
        {
            // Zero ids or quantity are treated as missing, and the date must be present; any
            // nonzero value, negative included, passes on.
            if(room_Category_Item_Reservation.Reservation_Id == 0 ||
               room_Category_Item_Reservation.RC_Item_Id == 0 ||
               room_Category_Item_Reservation.Item_Quantity == 0 ||
               room_Category_Item_Reservation.Reservation_Date == null)
            {
                return false;
            }

            return room_CategoryDAL.addRoom_Category_Item_Reservation(room_Category_Item_Reservation);
        }

        //bool method to update a room category item reservation
        public bool editRoom_Category_Item_Reservation(Room_Category_Item_Reservation room_Category_Item_Reservation)
        {
            // Matches the checks used when adding, so add and update accept the same records.
            if (room_Category_Item_Reservation.Reservation_Id == 0 ||
               room_Category_Item_Reservation.RC_Item_Id == 0 ||
               room_Category_Item_Reservation.Item_Quantity == 0 ||
               room_Category_Item_Reservation.Reservation_Date == null)
            {
                return false;
            }

            return room_CategoryDAL.updateRoom_Category_Item_Reservation(room_Category_Item_Reservation);
        }

        //bool method to remove a room category item reservation
        public bool removeRoom_Category_Item_Reservation(int id)
        {
            return room_CategoryDAL.removeRoom_Category_Item_Reservation(id);
        }

        //method to list all room category item reservation records
        public List<Room_Category_Item_Reservation> listRoom_Category_Item_Reservation()
        {
            return room_CategoryDAL.listRoom_Category_Item_Reservation();
        }

        //method to find a room category item reservation
        public Room_Category_Item_Reservation findRoom_Category_Item_Reservation(int id)
        {
            return room_CategoryDAL.findRoom_Category_Item_Reservation(id);
        }
    }
}
