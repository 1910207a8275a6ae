/*
 * Serves MVC pages for items assigned to a room category and for orders of those items against a
 * reservation. Every action first checks Session["User_name"] and sends a visitor without it to
 * Register's Login. Adds and edits that the BL refuses redirect to Error's validationError. Adding
 * an ordered item also checks the category's allowed count and the item's stock, then lowers the
 * stock through ItemBL once the order row is saved.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Hotel_Management_System.BL;
using Hotel_Management_System.Models;

namespace Hotel_Management_System.Controllers
{
    public class Room_CategoryController : Controller
    {
        /// <summary>
        /// Each controller instance creates its own three BL objects; ItemBL and ReservationBL each
        /// create their own DAL.
        /// </summary>
        Room_CategoryBL room_CategoryBL = new Room_CategoryBL();
        ItemBL itemBL = new ItemBL();
        ReservationBL reservationBL = new ReservationBL();

        public ActionResult addRoom_Category_Item()
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            ViewBag.Room_Category_Id = new SelectList(room_CategoryBL.listRoom_Category(), "Category_id", "Category_name");
            // The add form receives the raw item list here, whereas the edit form receives a
            // SelectList of Item_Id and Item_Name.
            ViewBag.Item_Id = itemBL.listItem();
            return View();
        }

        [HttpPost]
        public ActionResult addRoom_Category_Item(Room_Category_Item room_Category_Item)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }

            // A false from the BL, including a refused field, leads to the validation error page.
            if (room_CategoryBL.addRoom_Category_Item(room_Category_Item))
            {
                return RedirectToAction("listOfRoom_Category_Item");
            }
            else
            {
                return RedirectToAction("validationError", "Error");
            }
        }

        public ActionResult editRoom_Category_Item(int id)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            Room_Category_Item room_Category_Item = room_CategoryBL.findRoom_Category_Item(id);
            ViewBag.Room_Category_Id = new SelectList(room_CategoryBL.listRoom_Category(), "Category_id", "Category_name");
            ViewBag.Item_Id = new SelectList(itemBL.listItem(), "Item_Id", "Item_Name");
            return View(room_Category_Item);
        }

        [HttpPost]
        public ActionResult editRoom_Category_Item(Room_Category_Item room_Category_Item)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }

            if (room_CategoryBL.editRoom_Category_Item(room_Category_Item))
            {
                return RedirectToAction("listOfRoom_Category_Item");
            }
            else
            {
                return RedirectToAction("validationError", "Error");
            }
        }

        public ActionResult removeRoom_Category_Item(int id)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            // The removal result is ignored; the list page is shown whether or not a row was
            // deleted.
            room_CategoryBL.removeRoom_Category_Item(id);
            return RedirectToAction("listOfRoom_Category_Item");
        }

        public ActionResult listOfRoom_Category_Item()
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            List<Room_Category_Item> allroom_Category_Item = room_CategoryBL.listRoom_Category_Item();
            return View(allroom_Category_Item);
        }

        public ActionResult detailOfRoom_Category_Item(int id)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            Room_Category_Item room_Category_Item = room_CategoryBL.findRoom_Category_Item(id);
            return View(room_Category_Item);
        }

        [HttpPost]
        public ActionResult addRoom_Category_Item_Reservation(Room_Category_Item_Reservation room_Category_Item_Reservation)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }

            // The order date is set from the server clock, replacing any value posted with the
            // form.
            room_Category_Item_Reservation.Reservation_Date = System.DateTime.Now;

            // Totals the quantities already ordered for this reservation and this category item;
            // for example, earlier orders of 1 and 2 give 3, and no earlier orders give 0.
            int orderedItems = room_CategoryBL.listRoom_Category_Item_Reservation().Where(x => x.Reservation_Id == room_Category_Item_Reservation.Reservation_Id && x.RC_Item_Id == room_Category_Item_Reservation.RC_Item_Id).Sum(x => x.Item_Quantity);
            int needtoPlaceOrder = room_Category_Item_Reservation.Item_Quantity;

            // get original details
            Room_Category_Item roomCategoryItem = room_CategoryBL.findRoom_Category_Item(room_Category_Item_Reservation.RC_Item_Id);
            // The category item's quantity is the most one reservation may order of it.
            int allowedQuantity = roomCategoryItem.Item_Quantity;

            // When earlier orders already stand one above the limit, detailOfReservation gets the
            // limit and item name as rcItemQuantity and rcItem.
            if (orderedItems == allowedQuantity + 1)
            {
                return RedirectToAction("detailOfReservation", "Reservation", new { id = room_Category_Item_Reservation.Reservation_Id, rcItemQuantity = allowedQuantity, rcItem = roomCategoryItem.Item.Item_Name });
            }

            // max items in stock are only allowed
            if (needtoPlaceOrder + orderedItems >= allowedQuantity + 1)
            {
                return RedirectToAction("detailOfReservation", "Reservation", new { id = room_Category_Item_Reservation.Reservation_Id, rcItemQuantity = allowedQuantity, rcItem = roomCategoryItem.Item.Item_Name });
            }

            Item itemA = itemBL.findItem(roomCategoryItem.Item_Id);
            // Stock is read from the item itself, not from the category item.
            int quantityA = itemA.Item_Quantity;
            // if items is zero, or the order would take them all, then show error
            if (quantityA == 0 || needtoPlaceOrder >= quantityA)
            {
                // iQ and iN carry the current stock and item name to the reservation page.
                return RedirectToAction("detailOfReservation", "Reservation", new { id = room_Category_Item_Reservation.Reservation_Id, iQ = quantityA, iN = itemA.Item_Name });
            }

            // Only the in-memory item changes here; nothing is saved yet.
            itemA.Item_Quantity = quantityA - needtoPlaceOrder;

            if (room_CategoryBL.addRoom_Category_Item_Reservation(room_Category_Item_Reservation))
            {
                // Stock is written only after the order row is added, so a refused order leaves
                // the item's quantity as it was.
                itemBL.editItem(itemA);
                return RedirectToAction("detailOfReservation", "Reservation", new { id = room_Category_Item_Reservation.Reservation_Id });
            }
            else
            {
                return RedirectToAction("validationError", "Error");
            }
        }

        public ActionResult editRoom_Category_Item_Reservation(int id)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            Room_Category_Item_Reservation room_Category_Item_Reservation = room_CategoryBL.findRoom_Category_Item_Reservation(id);
            // Reservation_Id serves as both value and shown text of each option.
            ViewBag.Reservation_Id = new SelectList(reservationBL.listReservation(), "Reservation_Id", "Reservation_Id");
            ViewBag.RC_Item_Id = new SelectList(room_CategoryBL.listRoom_Category_Item(), "RC_Item_Id", "RC_Item_Name");
            return View(room_Category_Item_Reservation);
        }

        [HttpPost]
        public ActionResult editRoom_Category_Item_Reservation(Room_Category_Item_Reservation room_Category_Item_Reservation)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }

            if (room_CategoryBL.editRoom_Category_Item_Reservation(room_Category_Item_Reservation))
            {
                // Success returns to the full list of ordered items, not to the reservation page.
                return RedirectToAction("listOfRoom_Category_Item_Reservation");
            }
            else
            {
                return RedirectToAction("validationError", "Error");
            }
        }

        public ActionResult removeRoom_Category_Item_Reservation(int id)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            room_CategoryBL.removeRoom_Category_Item_Reservation(id);
            return RedirectToAction("listOfRoom_Category_Item_Reservation");
        }

        public ActionResult listOfRoom_Category_Item_Reservation()
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            // Lists ordered items of every reservation, with no filter.
            List<Room_Category_Item_Reservation> allroom_Category_Item = room_CategoryBL.listRoom_Category_Item_Reservation();
            return View(allroom_Category_Item);
        }

        public ActionResult detailOfRoom_Category_Item_Reservation(int id)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            Room_Category_Item_Reservation room_Category_Item_Reservation = room_CategoryBL.findRoom_Category_Item_Reservation(id);
            return View(room_Category_Item_Reservation);
        }
    }
}
