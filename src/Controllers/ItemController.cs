/*
 * Handles the pages for managing stock items and for recording items bought or given free with a
 * reservation, and every action first requires a logged-in session. Actions call ItemBL for item
 * data and ReservationBL for the reservation drop-down, then return a view or a redirect. Adding a
 * purchased or complimentary item checks the requested amount against current stock, stores the
 * link record, and then saves the reduced stock on the item. A save that reports failure sends the
 * user to the Error controller's validationError page.
 */
using Hotel_Management_System.BL;
using Hotel_Management_System.DAL;
using Hotel_Management_System.Models;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace Hotel_Management_System.Controllers
{
    public class ItemController : Controller
    {

        /// <summary>
        /// Most actions use this item business layer for items and link records, though some
        /// purchased-item actions create their own ItemBL for each call.
        /// </summary>
        ItemBL itemBL = new ItemBL();
        /// <summary>
        /// Used only to fill the reservation drop-down lists.
        /// </summary>
        ReservationBL reservationBL = new ReservationBL();

        public ActionResult addItem()
        {
            // Every action repeats this guard: with no User_name in session, the request goes to
            // the Register controller's Login action and does no other work.
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            return View();
        }

        [HttpPost]
        public ActionResult addItem(Item Item)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }

            // ItemBL.addItem reports success as a bool; false sends the user to the Error
            // controller's validationError action rather than back to the form.
            if (itemBL.addItem(Item))
            {
                return RedirectToAction("listOfItem");
            }
            else
            {
                return RedirectToAction("validationError", "Error");
            }
        }

        public ActionResult editItem(int id)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            // Loads the item by id to fill the edit form; the view gets whatever findItem returns
            // for that id.
            Item item = itemBL.findItem(id);
            return View(item);
        }

        [HttpPost]
        public ActionResult editItem(Item item)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }

            if (itemBL.editItem(item))
            {
                return RedirectToAction("listOfItem");
            }
            else
            {
                return RedirectToAction("validationError", "Error");
            }
        }

        public ActionResult removeItem(int id)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            // Deletes by id with no confirmation step, then shows the updated list.
            itemBL.removeItem(id);
            return RedirectToAction("listOfItem");
        }

        public ActionResult listOfItem()
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            List<Item> Items = itemBL.listItem();
            return View(Items);
        }

        public ActionResult detailOfItem(int id)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            Item Item = itemBL.findItem(id);
            return View(Item);
        }

        public ActionResult addItem_Reservation_Pusrchased()
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            // The ViewBag keys match the model property names the posted form binds to;
            // reservations show their id as the text, and items show their name.
            ViewBag.Reservation_Id = new SelectList(reservationBL.listReservation(), "Reservation_Id", "Reservation_Id");
            ViewBag.Item_Id = new SelectList(itemBL.listItem(), "Item_Id", "Item_Name");
            return View();
        }

        [HttpPost]
        public ActionResult addItem_Reservation_Pusrchased(Item_Reservation_Purchased item_Reservation_Pusrchased)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }

            // Reads the current stock and the requested amount, and applies the decrease to the
            // loaded item in memory only; nothing is saved until the checks below pass.
            int reservationId = item_Reservation_Pusrchased.Reservation_Id;
            Item item = itemBL.findItem(item_Reservation_Pusrchased.Item_Id);
            int itemQuantity = item.Item_Quantity;
            int requestedQuantity = item_Reservation_Pusrchased.Item_Quantity;
            int updateItemQuantity = itemQuantity - requestedQuantity;
            item.Item_Quantity = updateItemQuantity;

            // Refuses a request above stock and also one that would leave exactly zero. With 10 in
            // stock, asking for 4 leaves 6 and continues; asking for 10 leaves 0 and asking for 12
            // exceeds stock, so both redirect.
            if (requestedQuantity > itemQuantity || updateItemQuantity == 0)
            {
                // Returns to the reservation detail with the pre-purchase stock and the item name
                // as extra route values; the in-memory decrease is dropped because editItem is not
                // called.
                return RedirectToAction("detailOfReservation", "Reservation", new { id = reservationId, itemQuantity, name = item.Item_Name });
            }

            // The link record is stored first and the stock is written only after that succeeds,
            // so a failed insert leaves the item's quantity unchanged.
            if (new ItemBL().addItem_Reservation_Purchased(item_Reservation_Pusrchased))
            {
                // Saves the quantity worked out above; for example, 10 in stock minus 4 requested
                // saves 6.
                itemBL.editItem(item);
                return RedirectToAction("detailOfReservation", "Reservation", new { id = item_Reservation_Pusrchased.Reservation_Id });
            }
            else
            {
                return RedirectToAction("validationError", "Error");
            }
        }

        public ActionResult editItem_Reservation_Pusrchased(int id)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            Item_Reservation_Purchased Item_Reservation_Pusrchased = new ItemBL().findItem_Reservation_Purchased(id);
            // Fills the same two drop-downs as the add form so the edit view can change the
            // reservation or the item.
            ViewBag.Reservation_Id = new SelectList(reservationBL.listReservation(), "Reservation_Id", "Reservation_Id");
            ViewBag.Item_Id = new SelectList(itemBL.listItem(), "Item_Id", "Item_Name");
            return View(Item_Reservation_Pusrchased);
        }

        [HttpPost]
        public ActionResult editItem_Reservation_Pusrchased(Item_Reservation_Purchased item_Reservation_Pusrchased)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }

            // Saves the edited link record as it is given; unlike the add action, no stock
            // quantity is changed here.
            if (new ItemBL().editItem_Reservation_Purchased(item_Reservation_Pusrchased))
            {
                return RedirectToAction("listOfItem_Reservation_Pusrchased");
            }
            else
            {
                return RedirectToAction("validationError", "Error");
            }
        }

        public ActionResult removeItem_Reservation_Pusrchased(int id)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            // Deletes the link record only; the item's stock stays as it is.
            new ItemBL().removeItem_Reservation_Purchased(id);
            return RedirectToAction("listOfItem_Reservation_Pusrchased");
        }

        public ActionResult listOfItem_Reservation_Pusrchased()
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            List<Item_Reservation_Purchased> Item_Reservation_Pusrchaseds = new ItemBL().listItem_Reservation_Purchased();
            return View(Item_Reservation_Pusrchaseds);
        }

        public ActionResult detailOfItem_Reservation_Pusrchased(int id)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            Item_Reservation_Purchased Item_Reservation_Pusrchased = new ItemBL().findItem_Reservation_Purchased(id);
            return View(Item_Reservation_Pusrchased);
        }

        public ActionResult addItem_Reservation_Complimentory()
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            ViewBag.Reservation_Id = new SelectList(reservationBL.listReservation(), "Reservation_Id", "Reservation_Id");
            ViewBag.Item_Id = new SelectList(itemBL.listItem(), "Item_Id", "Item_Name");
            return View();
        }

        [HttpPost]
        public ActionResult addItem_Reservation_Complimentory(Item_Reservation_Complimentory item_Reservation_Complimentory)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }

            // Loads the stock item to compare against; the check uses >=, so the full remaining
            // stock can't be given away. With 10 in stock, asking for 10 or more redirects and
            // asking for 3 continues.
            Item stockItem = itemBL.findItem(item_Reservation_Complimentory.Item_Id);
            if (item_Reservation_Complimentory.Item_Quantity >= stockItem.Item_Quantity)
            {
                // Sends the current stock and item name, together with the reservation id, to the
                // reservation detail action.
                return RedirectToAction("detailOfReservation", "Reservation", new { id = item_Reservation_Complimentory.Reservation_Id, itemQuantity = stockItem.Item_Quantity, name = stockItem.Item_Name });
            }

            // Same order as purchases: the complimentary record is saved first and stock is
            // reduced only on success, so 10 minus 3 leaves 7.
            if (itemBL.addItem_Reservation_Complimentory(item_Reservation_Complimentory))
            {
                stockItem.Item_Quantity = stockItem.Item_Quantity - item_Reservation_Complimentory.Item_Quantity;
                itemBL.editItem(stockItem);

                return RedirectToAction("detailOfReservation", "Reservation", new { id = item_Reservation_Complimentory.Reservation_Id });
            }
            else
            {
                return RedirectToAction("validationError", "Error");
            }
        }

        public ActionResult editItem_Reservation_Complimentory(int id)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            Item_Reservation_Complimentory Item_Reservation_Complimentory = itemBL.findItem_Reservation_Complimentory(id);
            return View(Item_Reservation_Complimentory);
        }

        [HttpPost]
        public ActionResult editItem_Reservation_Complimentory(Item_Reservation_Complimentory item_Reservation_Complimentory)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }

            // Saves the edited record without changing the item's stock, then returns to the
            // complimentary list.
            if (itemBL.editItem_Reservation_Complimentory(item_Reservation_Complimentory))
            {
                return RedirectToAction("listOfItem_Reservation_Complimentory");
            }
            else
            {
                return RedirectToAction("validationError", "Error");
            }
        }

        public ActionResult removeItem_Reservation_Complimentory(int id)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            // Removes the record by id; stock given out earlier is not added back to the item.
            itemBL.removeItem_Reservation_Complimentory(id);
            return RedirectToAction("listOfItem_Reservation_Complimentory");
        }

        public ActionResult listOfItem_Reservation_Complimentory()
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            List<Item_Reservation_Complimentory> Item_Reservation_Complimentorys = itemBL.listItem_Reservation_Complimentory();
            return View(Item_Reservation_Complimentorys);
        }

        public ActionResult detailOfItem_Reservation_Complimentory(int id)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            Item_Reservation_Complimentory Item_Reservation_Complimentory = itemBL.findItem_Reservation_Complimentory(id);
            return View(Item_Reservation_Complimentory);
        }
    }
}
