-- Schema of the HMSYSTEM database for SQLite; start.sh and the tests load it into App_Data/HMSYSTEM.db.
CREATE TABLE Admin (Admin_id INTEGER PRIMARY KEY AUTOINCREMENT, Admin_name nvarchar, Admin_email nvarchar, Admin_password nvarchar, Admin_cnic bigint, Admin_city nvarchar, Admin_country nvarchar);
CREATE TABLE Employee (Employee_id INTEGER PRIMARY KEY AUTOINCREMENT, Employee_name nvarchar, Employee_email nvarchar, Employee_password nvarchar, Employee_cnic bigint, Employee_city nvarchar, Employee_country nvarchar, Employee_nationality nvarchar, Admin_id int);
CREATE TABLE Customer (Customer_id INTEGER PRIMARY KEY AUTOINCREMENT, Customer_name nvarchar, Employee_id int, Customer_email nvarchar, Customer_cnic nvarchar, Customer_city nvarchar, Customer_country nvarchar, Customer_nationality nvarchar, Customer_Profession nvarchar);
CREATE TABLE Department (Department_id INTEGER PRIMARY KEY AUTOINCREMENT, department_name nvarchar);
CREATE TABLE Floor (Floor_id INTEGER PRIMARY KEY AUTOINCREMENT, Floor_name nvarchar, Floor_number int);
CREATE TABLE Room_Category (Category_id INTEGER PRIMARY KEY AUTOINCREMENT, Category_Name nvarchar, Room_Rent float);
CREATE TABLE Room (Room_id INTEGER PRIMARY KEY AUTOINCREMENT, Room_no nvarchar, Department_id int, Category_id int, Floor_id int, Room_type nvarchar, Room_status nvarchar, Room_Rent float);
CREATE TABLE Item (Item_Id INTEGER PRIMARY KEY AUTOINCREMENT, Item_Name nvarchar, Item_Type nvarchar, Item_Quantity int);
CREATE TABLE Room_Category_Item (RC_Item_Id INTEGER PRIMARY KEY AUTOINCREMENT, RC_Item_Name nvarchar, Room_Category_Id int, Item_Id int, Item_Quantity int, RC_Item_Price float);
CREATE TABLE Reservation (Reservation_id INTEGER PRIMARY KEY AUTOINCREMENT, Customer_id int, Employee_id int, Reservation_members int, Reservation_from datetime, Reservation_to datetime, Reservation_Status nvarchar);
CREATE TABLE Room_Category_Item_Reservation (RCI_Reservation_Id INTEGER PRIMARY KEY AUTOINCREMENT, Reservation_Id int, RC_Item_Id int, Item_Quantity int, Reservation_Date datetime);
CREATE TABLE Room_Reservation (Room_Reservation_id INTEGER PRIMARY KEY AUTOINCREMENT, Room_id int, Reservation_id int, Reserve_From datetime, Reserve_To datetime, Room_Rent float);
CREATE TABLE Reservation_Paid (Reservation_Paid_Id INTEGER PRIMARY KEY AUTOINCREMENT, Reservation_Id int, Reservation_Paid_Amount float, Reservation_Paid_Date datetime);
CREATE TABLE Reservation_Note (Reservation_Note_Id INTEGER PRIMARY KEY AUTOINCREMENT, Reservation_Id int, Reservation_Note_Des nvarchar);
CREATE TABLE Item_Reservation_Purchased (Item_Res_Purchased_Id INTEGER PRIMARY KEY AUTOINCREMENT, Reservation_Id int, Item_Id int, Item_Quantity int, Item_Res_Purchased_Price float, Sub_Total float GENERATED ALWAYS AS (Item_Res_Purchased_Price * Item_Quantity));
CREATE TABLE Item_Reservation_Complimentory (Item_Res_Complimentory_Id INTEGER PRIMARY KEY AUTOINCREMENT, Reservation_Id int, Item_Id int, Item_Quantity int);
-- The first admin, so that someone can log in (README names this login).
INSERT INTO Admin (Admin_name, Admin_email, Admin_password, Admin_cnic, Admin_city, Admin_country) VALUES ('admin', 'admin@hotel.local', 'admin', 1, 'City', 'Country');
