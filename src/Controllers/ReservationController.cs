/*
 * Serves the staff pages for customers, reservations, payments, reservation notes and room
 * assignments, and hands all storage to the BL objects held in its fields. Nearly every action
 * first checks the "User_name" session entry and sends the browser to Register/Login when it is
 * missing. A booking takes two steps. The customer POST puts the new Customer in TempData and
 * redirects to addReservation, whose GET reads it back. The reservation POST then saves the
 * reservation, its note and its room link, and marks the room "Active". A room's availability is a
 * status string where "Non-Active" means free; deActiveReservation and addRoom_Reservation switch
 * it, and failed BL calls redirect to Error/validationError.
 */
namespace Hotel_Management_System.Controllers
{
    #region using

    using System.Collections.Generic;
    using System.Linq;
    using System.Web.Mvc;
    using Hotel_Management_System.BL;
    using Hotel_Management_System.Models;
    using Newtonsoft.Json;

    #endregion

    /// <summary>
    /// MVC builds a new controller for each request, so these BL instances last for one request
    /// only and hold no state between pages.
    /// </summary>
    public class ReservationController : Controller
    {
        #region fields

        /// <summary>
        /// One BL object per entity; actions call them directly and sometimes also create extra
        /// RoomBL, ItemBL or Room_CategoryBL instances locally.
        /// </summary>
        private CustomerBL customerBL = new CustomerBL();

        private ReservationBL reservationBL = new ReservationBL();

        private EmployeeBL employeeBL = new EmployeeBL();

        private RoomBL roomBL = new RoomBL();

        private Room_CategoryBL room_CategoryBL = new Room_CategoryBL();

        #endregion

        //// GET: Reservation
        public ActionResult addCustomer()
        {
            // A null "User_name" session entry means nobody is logged in; this same guard opens
            // each page action below.
            if(Session["User_name"] == null)
            {
                return this.RedirectToAction("Login", "Register");
            }

            // The list's value field is Employee_id and its text is Employee_name; its ViewBag key
            // matches the model property so the dropdown helper binds the chosen id.
            this.ViewBag.Employee_id = new SelectList(this.employeeBL.listEmployee(), "Employee_id", "Employee_name");
            return this.View();
        }

        [HttpPost]
        public ActionResult addCustomer([Bind(Include = "Customer_id,Customer_name,Employee_id,Customer_email,Customer_cnic,Customer_city,Customer_country,Customer_nationality,Customer_Profession")] Customer customer)
        {
            if(Session["User_name"] == null)
            {
                return this.RedirectToAction("Login", "Register");
            }

            if(this.customerBL.addCustomer(customer))
            {
                // TempData keeps the saved customer for the next request only, which is the
                // redirect to addReservation that reads it into ViewBag.customerObject.
                this.TempData["customerObject"] = customer;
                return this.RedirectToAction("addReservation");
            }

            return this.RedirectToAction("validationError", "Error");
        }

        public ActionResult editCustomer(int id)
        {
            if(Session["User_name"] == null)
            {
                return this.RedirectToAction("Login", "Register");
            }

            var customer = this.customerBL.findCustomer(id);
            this.ViewBag.Employee_id = new SelectList(this.employeeBL.listEmployee(), "Employee_id", "Employee_name");
            return this.View(customer);
        }

        [HttpPost]
        public ActionResult editCustomer(Customer customer)
        {
            if(Session["User_name"] == null)
            {
                return this.RedirectToAction("Login", "Register");
            }

            if(this.customerBL.editCustomer(customer))
            {
                return this.RedirectToAction("listOfCustomer");
            }

            return this.RedirectToAction("validationError", "Error");
        }

        public ActionResult removeCustomer(int id)
        {
            if(Session["User_name"] == null)
            {
                return this.RedirectToAction("Login", "Register");
            }

            // The result of removeCustomer is not checked; the list page is shown either way.
            this.customerBL.removeCustomer(id);
            return this.RedirectToAction("listOfCustomer");
        }

        public ActionResult listOfCustomer()
        {
            if(Session["User_name"] == null)
            {
                return this.RedirectToAction("Login", "Register");
            }

            var listCustomer = this.customerBL.listCustomer();
            return this.View(listCustomer);
        }

        public ActionResult detailOfCustomer(int id)
        {
            if(Session["User_name"] == null)
            {
                return this.RedirectToAction("Login", "Register");
            }

            var customer = this.customerBL.findCustomer(id);
            return this.View(customer);
        }

        public ActionResult addReservation()
        {
            if(Session["User_name"] == null)
            {
                return this.RedirectToAction("Login", "Register");
            }
            
            // ViewBag.Customer_id holds the plain customer list, not a SelectList, so the view
            // builds its own choices from it.
            this.ViewBag.Customer_id = this.customerBL.listCustomer();
            this.ViewBag.listEmployee = this.employeeBL.listEmployee();

            // The session value is the logged-in user's name; it is shown as is and also used to
            // find the matching employee record.
            var name = Session["User_name"];
            this.ViewBag.employeeName = name;

            // Matching is on the exact Employee_name text; FirstOrDefault yields null when no
            // employee has that name.
            var employee = this.employeeBL.listEmployee().Where(x => x.Employee_name.Equals(name)).FirstOrDefault();
            // Despite the key name, ViewBag.employeeId carries the whole Employee object, or null.
            this.ViewBag.employeeId = employee;
            
            // Only rooms whose status equals "Non-Active" exactly (case-sensitive) are offered,
            // which is how booked rooms stay off the form.
            var roomList = this.roomBL.listRoom().Where(x => x.Room_status.Equals("Non-Active")).ToList();
            this.ViewBag.Room_id = roomList;
            // This is null when the page is opened directly rather than through the addCustomer
            // redirect.
            this.ViewBag.customerObject = this.TempData["customerObject"];
            var customerList = this.customerBL.listCustomer();
            this.ViewBag.customerList = customerList;
            return this.View();
        }

        [HttpPost]
        public ActionResult addReservation(Reservation reservation, int room_id, string Reservation_Note, double Room_Rent)
        {
            if(Session["User_name"] == null)
            {
                return this.RedirectToAction("Login", "Register");
            }

            // A zero room id or zero rent means no room was picked or no rent entered; the request
            // is rejected before anything is saved.
            if (room_id == 0 || Room_Rent == 0)
            {
                return this.RedirectToAction("validationError", "Error");
            }
            // addReservation returns the new reservation's id, and 0 signals failure, which the
            // test below relies on.
            var result = this.reservationBL.addReservation(reservation);

            RoomBL roombl = new RoomBL();
            if (result != 0)
            {
                // Setting "Active" removes the room from the "Non-Active" filter used on the
                // booking forms until the reservation is deactivated.
                Room room = roombl.findRoom(room_id);
                room.Room_status = "Active";
                roombl.editRoom(room);
                // The note and the room link are both keyed by the new reservation id; their
                // return values are not checked.
                this.reservationBL.addReservation_Note(new Reservation_Note() { Reservation_Id = result, Reservation_Note_Des = Reservation_Note });

                // The room link copies the reservation's own dates, so a booking from the 3rd to
                // the 7th reserves this room from the 3rd to the 7th at the posted rent.
                this.reservationBL.addRoom_Reservation(new Room_Reservation() { Reservation_id = result, Room_id = room_id, Reserve_From = reservation.Reservation_from, Reserve_To = reservation.Reservation_to, Room_Rent = Room_Rent });
                return this.RedirectToAction("listOfReservation");
            }

            return this.RedirectToAction("validationError", "Error");
        }

        public ActionResult editReservation(int id)
        {
            if(Session["User_name"] == null)
            {
                return this.RedirectToAction("Login", "Register");
            }

            var reservation = this.reservationBL.findReservation(id);
            return this.View(reservation);
        }

        [HttpPost]
        public ActionResult editReservation(Reservation reservation)
        {
            if(Session["User_name"] == null)
            {
                return this.RedirectToAction("Login", "Register");
            }

            if(this.reservationBL.editReservation(reservation))
            {
                return this.RedirectToAction("listOfReservation");
            }

            return this.RedirectToAction("validationError", "Error");
        }

        public ActionResult removeReservation(int id)
        {
            if(Session["User_name"] == null)
            {
                return this.RedirectToAction("Login", "Register");
            }

            this.reservationBL.removeReservation(id);
            return this.RedirectToAction("listOfReservation");
        }

        public ActionResult listOfReservation()
        {
            if(Session["User_name"] == null)
            {
                return this.RedirectToAction("Login", "Register");
            }

            var listReservation = this.reservationBL.listReservation();
            return this.View(listReservation);
        }

        /// <summary>
        /// The optional arguments carry stock messages from other pages. For example,
        /// itemQuantity=3 and name="Towels" produce "Remaining Towels are: 3. Enter valid value!".
        /// </summary>
        public ActionResult detailOfReservation(int id, int? itemQuantity = null, string name = " ", int? rcItemQuantity = null, string rcItem = " ", int? iQ = null, string iN = " ")
        {
            if(Session["User_name"] == null)
            {
                return this.RedirectToAction("Login", "Register");
            }

            var blItem = new ItemBL();
            this.ViewBag.Room_id = new SelectList(this.roomBL.listRoom(), "Room_id", "Room_no");
            this.ViewBag.Reservation_id = new SelectList(this.reservationBL.listReservation(), "Reservation_id", "Customer_id");
            this.ViewBag.Item_id = blItem.listItem();
            // Sums Sub_Total over this reservation's purchased items; Sum over no rows gives 0.
            this.ViewBag.subTotal = blItem.listItem_Reservation_Purchased().Where(x => x.Reservation_Id == id).Sum(x => x.Sub_Total);
            var reservation = this.reservationBL.findReservation(id);
            // This replaces the SelectList set above, so the view receives the list of free rooms
            // under ViewBag.Room_id.
            this.ViewBag.Room_id = this.roomBL.listRoom().Where(x => x.Room_status.Equals("Non-Active")).ToList();
            this.ViewBag.List = this.reservationBL.listRoom_Reservation().Where(x => x.Reservation_id == id).ToList();
            this.ViewBag.itemList = blItem.listItem_Reservation_Purchased().Where(c => c.Reservation_Id == id).ToList();
            this.ViewBag.Reserve_id = id;
            this.ViewBag.complimentoryItems = blItem.listItem_Reservation_Complimentory().Where(v => v.Reservation_Id == id).ToList();
            // Total room rent across every room linked to the reservation, e.g. two rooms at 1500
            // and 2000 give 3500.
            this.ViewBag.rent = this.reservationBL.listRoom_Reservation().Where(x => x.Reservation_id == id).Sum(x => x.Room_Rent);

            // deactiveReservation is set only for a "Non-Active" reservation and stays unset
            // otherwise, which lets the view tell the two cases apart.
            if (reservation.Reservation_Status == "Non-Active")
            {
                this.ViewBag.deactiveReservation = reservation.Reservation_id;
            }

            this.ViewBag.RC_Item_Id = this.room_CategoryBL.listRoom_Category_Item();
            this.ViewBag.roomCategoryItemList = this.room_CategoryBL.listRoom_Category_Item_Reservation().Where(x => x.Reservation_Id == id).ToList();
            this.ViewBag.roomReservedList = this.reservationBL.listRoom_Reservation().Where(x => x.Reservation_id == id).ToList();

            this.ViewBag.quantity = itemQuantity;
            // The messages are built even when the counts are null; a null int? joins as empty
            // text, so the default gives "Remaining   are: . Enter valid value!".
            this.ViewBag.itemMessage = "Remaining " + name + " are: " + itemQuantity + ". Enter valid value!";

            this.ViewBag.rciQ = rcItemQuantity;
            this.ViewBag.rcItemMessage = "You Can Avail Only " + rcItemQuantity + " " + rcItem;

            this.ViewBag.iQuantity = iQ;
            this.ViewBag.iMessage = "Remaining " + iN + " are: " + iQ + ". Enter valid value!";

            return this.View(reservation);
        }

        /// <summary>
        /// Closes a reservation. It marks the reservation "Non-Active" first, then sets every room
        /// linked to it back to "Non-Active" so those rooms appear again on the booking forms.
        /// </summary>
        public ActionResult deActiveReservation(int id)
        {
            if(Session["User_name"] == null)
            {
                return this.RedirectToAction("Login", "Register");
            }

            var reservation = this.reservationBL.findReservation(id);
            reservation.Reservation_Status = "Non-Active";
            this.reservationBL.editReservation(reservation);
            var roomReservationList = this.reservationBL.listRoom_Reservation().Where(x => x.Reservation_id == id).ToList();
            // Each linked room is freed whatever its current status, one findRoom/editRoom pair
            // per link.
            foreach (var roomReservation in roomReservationList)
            {
                var room = this.roomBL.findRoom(roomReservation.Room_id);
                room.Room_status = "Non-Active";
                this.roomBL.editRoom(room);
            }

            return this.RedirectToAction("listOfReservation");
        }

        [HttpGet]
        public string getListofRoomCategory(int roomId)
        {
            var room_category = new Room_CategoryBL().listRoom_Category();
            // findRoom is called inside the predicate, so it runs once for each category checked
            // until a match is found.
            var rc = room_category.FirstOrDefault(x => x.Category_id == new RoomBL().findRoom(roomId).Category_id);
            var ricList = new Room_CategoryBL().listRoom_Category_Item().Where(x => x.Room_Category_Id == rc.Category_id).ToList();
            var ricJsonFormat = new List<Room_Category_Item>();
            foreach (var c in ricList)
            {
                // Fresh objects hold only Item_Id and RC_Item_Id; other properties keep their
                // defaults, so the serializer does not walk the loaded Item navigation property.
                Room_Category_Item ric = new Room_Category_Item()
                {
                    Item_Id = c.Item.Item_Id,
                    RC_Item_Id = c.RC_Item_Id
                };
                ricJsonFormat.Add(ric);
            }

            return JsonConvert.SerializeObject(ricJsonFormat);
        }

        /// <summary>
        /// The payment page gathers three totals for the reservation: room rent, purchased items
        /// and the sum already paid, plus the list of payments.
        /// </summary>
        public ActionResult addReservation_Paid(int id)
        {
            if(Session["User_name"] == null)
            {
                return this.RedirectToAction("Login", "Register");
            }

            this.ViewBag.Reservation_Id = id;
            
            var reservation = this.reservationBL.findReservation(id);

            this.ViewBag.roomRent = this.reservationBL.listRoom_Reservation().Where(x => x.Reservation_id == id).Sum(x => x.Room_Rent);
            var blItem = new ItemBL();
            this.ViewBag.itemPurchasedPrice = blItem.listItem_Reservation_Purchased().Where(x => x.Reservation_Id == id).Sum(x => x.Sub_Total);
            this.ViewBag.paidList = this.reservationBL.listReservation_Paid().Where(x => x.Reservation_Id == id).ToList();
            // For example, payments of 1000 and 500 give a paid total of 1500.
            this.ViewBag.paid = this.reservationBL.listReservation_Paid().Where(c => c.Reservation_Id == id).Sum(a => a.Reservation_Paid_Amount);

            // Same marker as on the details page, so the view can detect a closed reservation.
            if (reservation.Reservation_Status == "Non-Active")
            {
                this.ViewBag.deactiveReservation = reservation.Reservation_id;
            }

            return this.View(reservation);
        }

        [HttpPost]
        public ActionResult addReservation_Paid(Reservation_Paid reservation_Paid)
        {
            if(Session["User_name"] == null)
            {
                return this.RedirectToAction("Login", "Register");
            }

            // addReservation_Paid returns the reservation id the payment belongs to, and 0 on
            // failure.
            int reservationId = this.reservationBL.addReservation_Paid(reservation_Paid);
            if(reservationId != 0)
            {
                this.ViewBag.amountPaid = this.reservationBL.listReservation_Paid().Where(c => c.Reservation_Id == reservationId).Sum(a => a.Reservation_Paid_Amount);
                // Redirecting to the GET with that id reloads the totals, so the new payment
                // appears in the paid sum.
                return this.RedirectToAction("addReservation_Paid", new { id = reservationId });
            }

            return this.RedirectToAction("validationError", "Error");
        }

        public ActionResult editReservation_Paid(int id)
        {
            if(Session["User_name"] == null)
            {
                return this.RedirectToAction("Login", "Register");
            }

            var reservation_Paid = this.reservationBL.findReservation_Paid(id);
            return this.View(reservation_Paid);
        }

        [HttpPost]
        public ActionResult editReservation_Paid(Reservation_Paid reservation_Paid)
        {
            if(Session["User_name"] == null)
            {
                return this.RedirectToAction("Login", "Register");
            }

            if(this.reservationBL.editReservation_Paid(reservation_Paid))
            {
                return this.RedirectToAction("listOfReservation_Paid");
            }

            return this.RedirectToAction("validationError", "Error");
        }

        public ActionResult removeReservation_Paid(int id)
        {
            if(Session["User_name"] == null)
            {
                return this.RedirectToAction("Login", "Register");
            }

            // The removal result is not checked before redirecting to the list.
            this.reservationBL.removeReservation_Paid(id);
            return this.RedirectToAction("listOfReservation_Paid");
        }

        public ActionResult listOfReservation_Paid()
        {
            if(Session["User_name"] == null)
            {
                return this.RedirectToAction("Login", "Register");
            }

            var listReservation_Paid = this.reservationBL.listReservation_Paid();
            return this.View(listReservation_Paid);
        }

        public ActionResult detailOfReservation_Paid(int id)
        {
            if(Session["User_name"] == null)
            {
                return this.RedirectToAction("Login", "Register");
            }

            var reservation_Paid = this.reservationBL.findReservation_Paid(id);
            return this.View(reservation_Paid);
        }

        public ActionResult addReservation_Note()
        {
            if(Session["User_name"] == null)
            {
                return this.RedirectToAction("Login", "Register");
            }

            // Both the value and the text of each option are the reservation id.
            this.ViewBag.Reservation_Id = new SelectList(this.reservationBL.listReservation(), "Reservation_Id", "Reservation_Id");
            return this.View();
        }

        [HttpPost]
        public ActionResult addReservation_Note(Reservation_Note reservation_Note)
        {
            if(Session["User_name"] == null)
            {
                return this.RedirectToAction("Login", "Register");
            }

            if(this.reservationBL.addReservation_Note(reservation_Note))
            {
                return this.RedirectToAction("listOfReservation_Note");
            }

            return this.RedirectToAction("validationError", "Error");
        }

        public ActionResult editReservation_Note(int id)
        {
            if(Session["User_name"] == null)
            {
                return this.RedirectToAction("Login", "Register");
            }

            var reservation_Note = this.reservationBL.findReservation_Note(id);
            return this.View(reservation_Note);
        }

        [HttpPost]
        public ActionResult editReservation_Note(Reservation_Note reservation_Note)
        {
            if(Session["User_name"] == null)
            {
                return this.RedirectToAction("Login", "Register");
            }

            if(this.reservationBL.editReservation_Note(reservation_Note))
            {
                return this.RedirectToAction("listOfReservation_Note");
            }

            return this.RedirectToAction("validationError", "Error");
        }

        public ActionResult removeReservation_Note(int id)
        {
            if(Session["User_name"] == null)
            {
                return this.RedirectToAction("Login", "Register");
            }

            this.reservationBL.removeReservation_Note(id);
            return this.RedirectToAction("listOfReservation_Note");
        }

        public ActionResult listOfReservation_Note()
        {
            if(Session["User_name"] == null)
            {
                return this.RedirectToAction("Login", "Register");
            }

            var listReservation_Note = this.reservationBL.listReservation_Note();
            return this.View(listReservation_Note);
        }

        public ActionResult detailOfReservation_Note(int id)
        {
            if(Session["User_name"] == null)
            {
                return this.RedirectToAction("Login", "Register");
            }

            var reservation_Note = this.reservationBL.findReservation_Note(id);
            return this.View(reservation_Note);
        }

        public ActionResult addRoom_Reservation()
        {
            if(Session["User_name"] == null)
            {
                return this.RedirectToAction("Login", "Register");
            }

            return this.View();
        }

        [HttpPost]
        public ActionResult addRoom_Reservation(Room_Reservation reservation)
        {
            if(Session["User_name"] == null)
            {
                return this.RedirectToAction("Login", "Register");
            }

            var room = this.roomBL.findRoom(reservation.Room_id);
            if(this.reservationBL.addRoom_Reservation(reservation))
            {
                // If the new room stays later than the reservation, dateCheck moves the
                // reservation's end date forward before the room is updated.
                this.dateCheck(this.reservationBL.findReservation(reservation.Reservation_id), reservation);
                room.Room_status = "Active";
                this.roomBL.editRoom(room);
                // Returns to the reservation's details page, where the added room now appears in
                // the rent total and the room lists.
                return this.RedirectToAction("detailOfReservation", new { id = reservation.Reservation_id });
            }

            return this.RedirectToAction("validationError", "Error");
        }

        public ActionResult editRoom_Reservation(int id)
        {
            if(Session["User_name"] == null)
            {
                return this.RedirectToAction("Login", "Register");
            }

            this.ViewBag.Room_id = new SelectList(this.roomBL.listRoom(), "Room_id", "Room_no");
            this.ViewBag.Reservation_id = new SelectList(this.reservationBL.listReservation(), "Reservation_id", "Reservation_id");
            // These lists map each reservation id to its start or end date, so the view can look
            // up dates by the selected reservation.
            this.ViewBag.Reservation_from = new SelectList(this.reservationBL.listReservation(), "Reservation_id", "Reservation_from");
            this.ViewBag.Reservation_to = new SelectList(this.reservationBL.listReservation(), "Reservation_id", "Reservation_to");
            Room_Reservation reservation = this.reservationBL.findRoom_Reservation(id);
            return this.View(reservation);
        }

        [HttpPost]
        public ActionResult editRoom_Reservation(Room_Reservation reservation)
        {
            if(Session["User_name"] == null)
            {
                return this.RedirectToAction("Login", "Register");
            }

            if(this.reservationBL.editRoom_Reservation(reservation))
            {
                return this.RedirectToAction("listOfRoom_Reservation");
            }

            return this.RedirectToAction("validationError", "Error");
        }

        public ActionResult removeRoom_Reservation(int id)
        {
            if(Session["User_name"] == null)
            {
                return this.RedirectToAction("Login", "Register");
            }

            // Only the link row is removed; the room's status is left unchanged here.
            this.reservationBL.removeRoom_Reservation(id);
            return this.RedirectToAction("listOfRoom_Reservation");
        }

        public ActionResult listOfRoom_Reservation()
        {
            if(Session["User_name"] == null)
            {
                return this.RedirectToAction("Login", "Register");
            }

            var listRoom_Reservation = this.reservationBL.listRoom_Reservation();
            return this.View(listRoom_Reservation);
        }

        public ActionResult detailOfRoom_Reservation(int id)
        {
            if(Session["User_name"] == null)
            {
                return this.RedirectToAction("Login", "Register");
            }
            
            this.ViewBag.Reservation_from = new SelectList(this.reservationBL.listReservation(), "Reservation_id", "Reservation_from");
            this.ViewBag.Reservation_to = new SelectList(this.reservationBL.listReservation(), "Reservation_id", "Reservation_to");
            Room_Reservation reservation = this.reservationBL.findRoom_Reservation(id);
            return this.View(reservation);
        }

        /// <summary>
        /// Widens the reservation's end date to cover a room stay. For example, with Reservation_to
        /// on the 10th and Reserve_To on the 12th, the reservation is edited to end on the 12th; an
        /// equal or earlier room end leaves it untouched. Reserve_From is not compared, and the
        /// method returns true in every case.
        /// </summary>
        public bool dateCheck(Reservation reservation, Room_Reservation rent)
        {
            if(rent.Reserve_To > reservation.Reservation_to)
            {
                reservation.Reservation_to = rent.Reserve_To;
                this.reservationBL.editReservation(reservation);
            }

            return true;
        }
    }
}
