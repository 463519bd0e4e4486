-- Schema and seed of the shop's database; tests and start.sh build App_Data/CurryShoes.db from it with sqlite3.
CREATE TABLE Category (ctgry_ID INTEGER PRIMARY KEY, ctgry_name TEXT);
CREATE TABLE Product (prd_ID INTEGER PRIMARY KEY, prd_name TEXT, gender TEXT, des_1 TEXT, des_2 TEXT, des_3 TEXT,
  des_4 TEXT, des_5 TEXT, des_6 TEXT, style_no TEXT, lace_type TEXT, fit_care TEXT,
  ctgry_ID INTEGER NOT NULL REFERENCES Category(ctgry_ID));
CREATE TABLE Prd_Colour (prd_ID INTEGER NOT NULL REFERENCES Product(prd_ID), colour TEXT NOT NULL, img_1 TEXT,
  PRIMARY KEY (prd_ID, colour));
CREATE TABLE Prd_Details (prd_ID INTEGER NOT NULL, colour TEXT NOT NULL, size REAL NOT NULL, w8 REAL NOT NULL,
  qty INTEGER NOT NULL, price_current REAL NOT NULL, PRIMARY KEY (prd_ID, colour, size),
  FOREIGN KEY (prd_ID, colour) REFERENCES Prd_Colour(prd_ID, colour));
CREATE TABLE Customer (cust_ID INTEGER PRIMARY KEY, email TEXT, pass TEXT, c_address TEXT);
CREATE TABLE Order_Master (order_ID INTEGER PRIMARY KEY, cust_ID INTEGER NOT NULL REFERENCES Customer(cust_ID),
  d_address TEXT, pay_ID INTEGER NOT NULL);

INSERT INTO Category VALUES (1, 'Basketball'), (2, 'Running');
INSERT INTO Product VALUES
  (1, 'Curry Flow 10', 'Men', 'Court shoe', NULL, NULL, NULL, NULL, NULL, 'CF10', 'Standard', 'Wipe clean', 1),
  (2, 'Curry Runner', 'Women', 'Road shoe', NULL, NULL, NULL, NULL, NULL, 'CR1', 'Speed', 'Hand wash', 2);
INSERT INTO Prd_Colour VALUES (1, 'Red', '/Content/images/flow10-red.jpg'), (1, 'Black', '/Content/images/flow10-black.jpg'),
  (2, 'White', '/Content/images/runner-white.jpg');
INSERT INTO Prd_Details VALUES (1, 'Red', 9, 0.4, 10, 120), (1, 'Red', 9.5, 0.41, 8, 120), (1, 'Black', 10, 0.42, 5, 110),
  (2, 'White', 7, 0.3, 12, 90);
INSERT INTO Customer VALUES (1, 'customer@example.com', 'shoes123', '12 Court Street');
