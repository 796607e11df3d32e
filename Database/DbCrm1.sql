-- DbCrm1: the program's database, in SQLite's SQL (the SQL Server stand-in in stubs/SqlClient runs
-- it). The build turns this script into DbCrm1_Empty.bak, which the first "Server" start restores.
-- Dates are the program's "yyyy/mm/dd" text, so ranges compare as text. Stored procedures are kept
-- in sysProcedures: the name, the parameters the caller adds, and the statements, run in turn with
-- those parameters; a procedure's result is its first SELECT.
PRAGMA foreign_keys = ON;

CREATE TABLE tblUserStatus (Id INTEGER PRIMARY KEY, Name TEXT NOT NULL);
CREATE TABLE tblUser (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Name TEXT NOT NULL,
    Username TEXT NOT NULL UNIQUE,
    Password TEXT NOT NULL,
    UserStatusId INTEGER NOT NULL REFERENCES tblUserStatus (Id),
    Comment TEXT,
    MenuItem TEXT NOT NULL,
    MenuItemCount TEXT NOT NULL);
CREATE TABLE tblCityState (Id INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT NOT NULL UNIQUE);
CREATE TABLE tblCrType (Id INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT NOT NULL UNIQUE, Comment TEXT);
CREATE TABLE tblRelationshipWay (
    Id INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT NOT NULL UNIQUE,
    StartDate TEXT, EndDate TEXT, Address TEXT, Comment TEXT);
CREATE TABLE tblCustomerGroup (Id INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT NOT NULL UNIQUE, Comment TEXT);
CREATE TABLE tblStuffGroup (Id INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT NOT NULL UNIQUE, Comment TEXT);
-- Feature holds the stuff's features separated by '$'; Price is the unit price in rials.
CREATE TABLE tblStuff (
    Id INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT NOT NULL UNIQUE,
    StuffGroupId INTEGER NOT NULL REFERENCES tblStuffGroup (Id),
    Feature TEXT, Comment TEXT, Price INTEGER NOT NULL DEFAULT 0, Picture BLOB);
CREATE TABLE tblReminder (
    Id INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT NOT NULL, Date TEXT, Comment TEXT,
    UserId INTEGER NOT NULL REFERENCES tblUser (Id));
CREATE TABLE tblCustomer (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Name TEXT NOT NULL, Tel TEXT NOT NULL, Cell TEXT, BirthDate TEXT, MarriageDate TEXT,
    CustomerGroupId INTEGER NOT NULL REFERENCES tblCustomerGroup (Id),
    RelationshipWayId INTEGER NOT NULL REFERENCES tblRelationshipWay (Id),
    CityStateId INTEGER NOT NULL REFERENCES tblCityState (Id),
    Address TEXT,
    UNIQUE (Name, Tel));
CREATE TABLE tblPayType (Id INTEGER PRIMARY KEY, Name TEXT NOT NULL);
CREATE TABLE tblResultReserve (Id INTEGER PRIMARY KEY, Name TEXT NOT NULL);
CREATE TABLE tblResultDelivery (Id INTEGER PRIMARY KEY, Name TEXT NOT NULL);
CREATE TABLE tblResultCr (Id INTEGER PRIMARY KEY, Name TEXT NOT NULL);
CREATE TABLE tblReserve (
    Id INTEGER PRIMARY KEY AUTOINCREMENT, Date TEXT NOT NULL,
    PayTypeId INTEGER NOT NULL REFERENCES tblPayType (Id),
    PayerName TEXT, ReceptionName TEXT, Price INTEGER NOT NULL DEFAULT 0,
    CustomerId INTEGER NOT NULL REFERENCES tblCustomer (Id),
    ResultReserveId INTEGER NOT NULL REFERENCES tblResultReserve (Id),
    Marketer TEXT);
-- An order made from a reservation keeps its ReserveId and the reservation's price (ReservePrice).
CREATE TABLE tblOrder (
    Id INTEGER PRIMARY KEY AUTOINCREMENT, Date TEXT NOT NULL,
    PayTypeId INTEGER NOT NULL REFERENCES tblPayType (Id),
    Price INTEGER NOT NULL DEFAULT 0,
    CustomerId INTEGER NOT NULL REFERENCES tblCustomer (Id),
    ReserveId INTEGER REFERENCES tblReserve (Id),
    ReservePrice INTEGER NOT NULL DEFAULT 0,
    Marketer TEXT, BankComment TEXT, PayerName TEXT, PayDate TEXT, DelivererName TEXT,
    ResultDeliveryId INTEGER REFERENCES tblResultDelivery (Id));
-- Items and cheques go with their reservation or order.
CREATE TABLE tblReserveStuff (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    ReserveId INTEGER NOT NULL REFERENCES tblReserve (Id) ON DELETE CASCADE,
    StuffId INTEGER NOT NULL REFERENCES tblStuff (Id),
    Quantity INTEGER NOT NULL DEFAULT 1, Price INTEGER NOT NULL DEFAULT 0, Discount INTEGER NOT NULL DEFAULT 0);
CREATE TABLE tblOrderStuff (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    OrderId INTEGER NOT NULL REFERENCES tblOrder (Id) ON DELETE CASCADE,
    StuffId INTEGER NOT NULL REFERENCES tblStuff (Id),
    Quantity INTEGER NOT NULL DEFAULT 1, Price INTEGER NOT NULL DEFAULT 0, Discount INTEGER NOT NULL DEFAULT 0);
CREATE TABLE tblCheck (
    Id INTEGER PRIMARY KEY AUTOINCREMENT, CheckNum TEXT NOT NULL, Bank TEXT, AccountNum TEXT, Date TEXT,
    Price INTEGER NOT NULL DEFAULT 0,
    OrderId INTEGER REFERENCES tblOrder (Id) ON DELETE CASCADE,
    ReserveId INTEGER REFERENCES tblReserve (Id) ON DELETE CASCADE);
CREATE TABLE tblCr (
    Id INTEGER PRIMARY KEY AUTOINCREMENT, Subject TEXT NOT NULL,
    CustomerId INTEGER NOT NULL REFERENCES tblCustomer (Id), Date TEXT,
    CrTypeId INTEGER NOT NULL REFERENCES tblCrType (Id),
    ResultCrId INTEGER NOT NULL REFERENCES tblResultCr (Id), Comment TEXT);
CREATE TABLE sysProcedures (Name TEXT PRIMARY KEY, Parameters TEXT NOT NULL, Body TEXT NOT NULL);

INSERT INTO tblUserStatus VALUES (1, 'فعال'), (2, 'غیر فعال');
INSERT INTO tblPayType VALUES (1, 'نقدی'), (2, 'چک'), (3, 'نقدی و چک');
INSERT INTO tblResultReserve VALUES (1, 'در انتظار'), (2, 'تبدیل به سفارش'), (3, 'لغو شده');
INSERT INTO tblResultDelivery VALUES (1, 'تحویل شده'), (2, 'تحویل نشده');
INSERT INTO tblResultCr VALUES (1, 'موفق'), (2, 'ناموفق');
-- The initial user: admin, password admin123 (stored through Utility.Encode), with every menu right.
INSERT INTO tblUser (Id, Name, Username, Password, UserStatusId, Comment, MenuItem, MenuItemCount) VALUES
    (1, 'مدیر سیستم', 'admin', 'YWRtaW4xMjM=', 1, '',
     'mnuLogin mnuLogout mnuUser mnuSetting mnuBackup mnuRestore mnuExit mnuCityState mnuRelationshipWay mnuCrType mnuCustomerGroup mnuStuffGroup mnuStuff mnuReminder mnuReserve mnuOrder mnuCr mnuCustomer',
     '7 6 5');

-- Customers, reservations and orders with the names of what they point to.
CREATE VIEW vwCustomer AS
SELECT c.Id AS CustomerId, c.Name, c.Tel, c.Cell, c.BirthDate, c.MarriageDate, c.Address,
       c.CustomerGroupId, g.Name AS CustomerGroupName, c.CityStateId, s.Name AS CityStateName,
       c.RelationshipWayId, w.Name AS RelationshipWayName
FROM tblCustomer c
JOIN tblCustomerGroup g ON c.CustomerGroupId = g.Id
JOIN tblCityState s ON c.CityStateId = s.Id
JOIN tblRelationshipWay w ON c.RelationshipWayId = w.Id;

CREATE VIEW vwReserve AS
SELECT r.Id AS ReserveId, r.Date, r.PayTypeId, p.Name AS PayTypeName, r.PayerName, r.ReceptionName, r.Price,
       r.ResultReserveId, rr.Name AS ResultReserveName, r.Marketer, c.*
FROM tblReserve r
JOIN tblPayType p ON r.PayTypeId = p.Id
JOIN tblResultReserve rr ON r.ResultReserveId = rr.Id
JOIN vwCustomer c ON r.CustomerId = c.CustomerId;

CREATE VIEW vwOrder AS
SELECT o.Id AS OrderId, o.Date, o.PayTypeId, p.Name AS PayTypeName, o.Price, o.ReserveId, o.ReservePrice, o.Marketer,
       o.BankComment, o.PayerName, o.PayDate, o.DelivererName, d.Name AS ResultDeliveryName, c.*
FROM tblOrder o
JOIN tblPayType p ON o.PayTypeId = p.Id
LEFT JOIN tblResultDelivery d ON o.ResultDeliveryId = d.Id
JOIN vwCustomer c ON o.CustomerId = c.CustomerId;

-- The grids' rows: Id, then the columns under their Persian captions.
CREATE VIEW vwCustomerList AS
SELECT CustomerId AS Id, Name AS "نام و نام خانوادگی", Tel AS "تلفن", Cell AS "موبایل", BirthDate AS "تاریخ تولد",
       MarriageDate AS "تاریخ ازدواج", CustomerGroupName AS "گروه مشتریان", CityStateName AS "منطقه شهری",
       RelationshipWayName AS "نحوه آشنایی", Address AS "آدرس"
FROM vwCustomer;

CREATE VIEW vwReserveList AS
SELECT ReserveId AS Id, Name AS "نام و نام خانوادگی", Date AS "تاریخ", Tel AS "تلفن", Cell AS "موبایل",
       CustomerGroupName AS "گروه مشتریان", CityStateName AS "منطقه شهری", PayTypeName AS "نحوه پرداخت",
       ResultReserveName AS "نتیجه رزرو", printf('%,d', Price) AS "مبلغ", Marketer AS "بازاریاب"
FROM vwReserve;

CREATE VIEW vwOrderList AS
SELECT OrderId AS Id, Name AS "نام و نام خانوادگی", Date AS "تاریخ", Tel AS "تلفن", Cell AS "موبایل",
       CustomerGroupName AS "گروه مشتریان", CityStateName AS "منطقه شهری", PayTypeName AS "نحوه پرداخت",
       ResultDeliveryName AS "نتیجه تحویل", printf('%,d', Price) AS "مبلغ", Marketer AS "بازاریاب"
FROM vwOrder;

-- Item rows, read by position in the bills: 5 the discount, 6 the price (quantity times unit
-- price, less the discount), 8 the stuff's picture.
CREATE VIEW vwReserveStuff AS
SELECT i.ReserveId, ROW_NUMBER() OVER (PARTITION BY i.ReserveId ORDER BY i.Id) AS "ردیف", i.Id, s.Name AS "کالا",
       i.Quantity AS "تعداد", printf('%,d', i.Price) AS "قیمت واحد", printf('%,d', i.Discount) AS "تخفیف",
       printf('%,d', i.Quantity * i.Price - i.Discount) AS "مبلغ", i.StuffId, s.Picture
FROM tblReserveStuff i JOIN tblStuff s ON i.StuffId = s.Id;

CREATE VIEW vwOrderStuff AS
SELECT i.OrderId, ROW_NUMBER() OVER (PARTITION BY i.OrderId ORDER BY i.Id) AS "ردیف", i.Id, s.Name AS "کالا",
       i.Quantity AS "تعداد", printf('%,d', i.Price) AS "قیمت واحد", printf('%,d', i.Discount) AS "تخفیف",
       printf('%,d', i.Quantity * i.Price - i.Discount) AS "مبلغ", i.StuffId, s.Picture
FROM tblOrderStuff i JOIN tblStuff s ON i.StuffId = s.Id;

-- Cheque rows, read by position in the bills: 6 the amount.
CREATE VIEW vwCheck AS
SELECT c.OrderId, c.ReserveId, ROW_NUMBER() OVER (PARTITION BY c.OrderId, c.ReserveId ORDER BY c.Id) AS "ردیف",
       c.Id, c.CheckNum AS "شماره چک", c.Bank AS "بانک", c.AccountNum AS "شماره حساب", c.Date AS "تاریخ",
       printf('%,d', c.Price) AS "مبلغ"
FROM tblCheck c;

-- Users and sign-in
INSERT INTO sysProcedures VALUES ('SP_IdentifyUser', '@Username @Password', '
SELECT Id, Name, Username, Password, MenuItem, MenuItemCount, UserStatusId FROM tblUser
WHERE Username = @Username AND Password = @Password');
INSERT INTO sysProcedures VALUES ('SP_ReminderCount', '@UserId', '
SELECT COUNT(*) FROM tblReminder WHERE UserId = @UserId');
INSERT INTO sysProcedures VALUES ('SP_InsertUser', '@Name @Username @Password @UserStatusId @Comment @MenuItem @MenuItemCount', '
INSERT INTO tblUser (Name, Username, Password, UserStatusId, Comment, MenuItem, MenuItemCount)
VALUES (@Name, @Username, @Password, @UserStatusId, @Comment, @MenuItem, @MenuItemCount)');
INSERT INTO sysProcedures VALUES ('SP_UpdateUser', '@Id @Name @Username @Password @UserStatusId @Comment @MenuItem @MenuItemCount', '
UPDATE tblUser SET Name = @Name, Username = @Username, Password = @Password, UserStatusId = @UserStatusId,
    Comment = @Comment, MenuItem = @MenuItem, MenuItemCount = @MenuItemCount
WHERE Id = @Id');
INSERT INTO sysProcedures VALUES ('SP_DeleteUserf', '@Id', '
DELETE FROM tblUser WHERE Id = @Id');
INSERT INTO sysProcedures VALUES ('SP_ReadUser', '@Id', '
SELECT Id, Name, Username, Password, UserStatusId, Comment, MenuItem, MenuItemCount FROM tblUser WHERE Id = @Id');
INSERT INTO sysProcedures VALUES ('SP_SearchUser', '@Name', '
SELECT u.Id, u.Name AS "نام کاربر", u.Username AS "کلمه کاربری", s.Name AS "وضعیت", u.Comment AS "توضیحات"
FROM tblUser u JOIN tblUserStatus s ON u.UserStatusId = s.Id
WHERE instr(u.Name, @Name) > 0 ORDER BY u.Id');
INSERT INTO sysProcedures VALUES ('SP_ReportUser', '@Name', '
SELECT u.Name AS "نام کاربر", u.Username AS "کلمه کاربری", s.Name AS "وضعیت", u.Comment AS "توضیحات"
FROM tblUser u JOIN tblUserStatus s ON u.UserStatusId = s.Id
WHERE instr(u.Name, @Name) > 0 ORDER BY u.Id');
INSERT INTO sysProcedures VALUES ('SP_UpdatePassword', '@Id @Password', '
UPDATE tblUser SET Password = @Password WHERE Id = @Id');

-- Combo-box lists
INSERT INTO sysProcedures VALUES ('SP_GetCityStateForComboBox', '', '
SELECT Id, Name FROM tblCityState ORDER BY Name');
INSERT INTO sysProcedures VALUES ('SP_GetCustomerGroupForComboBox', '', '
SELECT Id, Name FROM tblCustomerGroup ORDER BY Name');
INSERT INTO sysProcedures VALUES ('SP_GetRelationshipWayForComboBox', '', '
SELECT Id, Name FROM tblRelationshipWay ORDER BY Name');

-- Customers. In searches an empty text, and a "همه ..." (all) choice, means any.
INSERT INTO sysProcedures VALUES ('SP_InsertCustomer', '@Name @Tel @Cell @BirthDate @MarriageDate @CustomerGroupId @RelationshipWayId @CityStateId @Address', '
INSERT INTO tblCustomer (Name, Tel, Cell, BirthDate, MarriageDate, CustomerGroupId, RelationshipWayId, CityStateId, Address)
VALUES (@Name, @Tel, @Cell, @BirthDate, @MarriageDate, @CustomerGroupId, @RelationshipWayId, @CityStateId, @Address);
SELECT last_insert_rowid()');
INSERT INTO sysProcedures VALUES ('SP_UpdateCustomer', '@Id @Name @Tel @Cell @BirthDate @MarriageDate @CustomerGroupId @RelationshipWayId @CityStateId @Address', '
UPDATE tblCustomer SET Name = @Name, Tel = @Tel, Cell = @Cell, BirthDate = @BirthDate, MarriageDate = @MarriageDate,
    CustomerGroupId = @CustomerGroupId, RelationshipWayId = @RelationshipWayId, CityStateId = @CityStateId, Address = @Address
WHERE Id = @Id');
INSERT INTO sysProcedures VALUES ('SP_SearchCustomer', '@Name @Address @Tel @Cell @CustomerGroupName @CityStateName @RelationshipWayName @StartBirthDate @EndBirthDate @StartMarriageDate @EndMarriageDate', '
SELECT l.* FROM vwCustomerList l JOIN vwCustomer c ON l.Id = c.CustomerId
WHERE instr(c.Name, @Name) > 0 AND instr(IFNULL(c.Address, ''''), @Address) > 0
  AND instr(c.Tel, @Tel) > 0 AND instr(IFNULL(c.Cell, ''''), @Cell) > 0
  AND (@CustomerGroupName = '''' OR @CustomerGroupName LIKE ''همه%'' OR c.CustomerGroupName = @CustomerGroupName)
  AND (@CityStateName = '''' OR @CityStateName LIKE ''همه%'' OR c.CityStateName = @CityStateName)
  AND (@RelationshipWayName = '''' OR @RelationshipWayName LIKE ''همه%'' OR c.RelationshipWayName = @RelationshipWayName)
  AND (@StartBirthDate = '''' OR c.BirthDate >= @StartBirthDate) AND (@EndBirthDate = '''' OR c.BirthDate <= @EndBirthDate)
  AND (@StartMarriageDate = '''' OR c.MarriageDate >= @StartMarriageDate) AND (@EndMarriageDate = '''' OR c.MarriageDate <= @EndMarriageDate)
ORDER BY l.Id DESC');
INSERT INTO sysProcedures VALUES ('SP_SearchCustomerWithoutDate', '@Name @Address @Tel @Cell @CustomerGroupName @CityStateName @RelationshipWayName', '
SELECT l.* FROM vwCustomerList l JOIN vwCustomer c ON l.Id = c.CustomerId
WHERE instr(c.Name, @Name) > 0 AND instr(IFNULL(c.Address, ''''), @Address) > 0
  AND instr(c.Tel, @Tel) > 0 AND instr(IFNULL(c.Cell, ''''), @Cell) > 0
  AND (@CustomerGroupName = '''' OR @CustomerGroupName LIKE ''همه%'' OR c.CustomerGroupName = @CustomerGroupName)
  AND (@CityStateName = '''' OR @CityStateName LIKE ''همه%'' OR c.CityStateName = @CityStateName)
  AND (@RelationshipWayName = '''' OR @RelationshipWayName LIKE ''همه%'' OR c.RelationshipWayName = @RelationshipWayName)
ORDER BY l.Id DESC');
INSERT INTO sysProcedures VALUES ('SP_SearchCustomerWithMarriage', '@Name @Address @Tel @Cell @CustomerGroupName @CityStateName @RelationshipWayName @StartMarriageDate @EndMarriageDate', '
SELECT l.* FROM vwCustomerList l JOIN vwCustomer c ON l.Id = c.CustomerId
WHERE instr(c.Name, @Name) > 0 AND instr(IFNULL(c.Address, ''''), @Address) > 0
  AND instr(c.Tel, @Tel) > 0 AND instr(IFNULL(c.Cell, ''''), @Cell) > 0
  AND (@CustomerGroupName = '''' OR @CustomerGroupName LIKE ''همه%'' OR c.CustomerGroupName = @CustomerGroupName)
  AND (@CityStateName = '''' OR @CityStateName LIKE ''همه%'' OR c.CityStateName = @CityStateName)
  AND (@RelationshipWayName = '''' OR @RelationshipWayName LIKE ''همه%'' OR c.RelationshipWayName = @RelationshipWayName)
  AND (@StartMarriageDate = '''' OR c.MarriageDate >= @StartMarriageDate) AND (@EndMarriageDate = '''' OR c.MarriageDate <= @EndMarriageDate)
ORDER BY l.Id DESC');
INSERT INTO sysProcedures VALUES ('SP_SearchCustomerWithBirth', '@Name @Address @Tel @Cell @CustomerGroupName @CityStateName @RelationshipWayName @StartBirthDate @EndBirthDate', '
SELECT l.* FROM vwCustomerList l JOIN vwCustomer c ON l.Id = c.CustomerId
WHERE instr(c.Name, @Name) > 0 AND instr(IFNULL(c.Address, ''''), @Address) > 0
  AND instr(c.Tel, @Tel) > 0 AND instr(IFNULL(c.Cell, ''''), @Cell) > 0
  AND (@CustomerGroupName = '''' OR @CustomerGroupName LIKE ''همه%'' OR c.CustomerGroupName = @CustomerGroupName)
  AND (@CityStateName = '''' OR @CityStateName LIKE ''همه%'' OR c.CityStateName = @CityStateName)
  AND (@RelationshipWayName = '''' OR @RelationshipWayName LIKE ''همه%'' OR c.RelationshipWayName = @RelationshipWayName)
  AND (@StartBirthDate = '''' OR c.BirthDate >= @StartBirthDate) AND (@EndBirthDate = '''' OR c.BirthDate <= @EndBirthDate)
ORDER BY l.Id DESC');
-- A customer's statistics: their reservation or order items, by stuff name and date range, or of one
-- reservation or order.
INSERT INTO sysProcedures VALUES ('SP_SearchReserveStatistic', '@CustomerId @Stuff @StartDate @EndDate', '
SELECT r.ReserveId AS "کد رزرو", r.Date AS "تاریخ", i."کالا", i."تعداد", i."قیمت واحد", i."تخفیف", i."مبلغ"
FROM vwReserve r JOIN vwReserveStuff i ON i.ReserveId = r.ReserveId
WHERE r.CustomerId = @CustomerId AND instr(i."کالا", @Stuff) > 0
  AND (@StartDate = '''' OR r.Date >= @StartDate) AND (@EndDate = '''' OR r.Date <= @EndDate)
ORDER BY r.ReserveId DESC, i.Id');
INSERT INTO sysProcedures VALUES ('SP_SearchOrderStatistic', '@CustomerId @Stuff @StartDate @EndDate', '
SELECT o.OrderId AS "کد سفارش", o.Date AS "تاریخ", i."کالا", i."تعداد", i."قیمت واحد", i."تخفیف", i."مبلغ"
FROM vwOrder o JOIN vwOrderStuff i ON i.OrderId = o.OrderId
WHERE o.CustomerId = @CustomerId AND instr(i."کالا", @Stuff) > 0
  AND (@StartDate = '''' OR o.Date >= @StartDate) AND (@EndDate = '''' OR o.Date <= @EndDate)
ORDER BY o.OrderId DESC, i.Id');
INSERT INTO sysProcedures VALUES ('SP_SearchReserveIdStatistic', '@ReserveId @CustomerId', '
SELECT i."ردیف", i."کالا", i."تعداد", i."قیمت واحد", i."تخفیف", i."مبلغ"
FROM vwReserveStuff i JOIN tblReserve r ON i.ReserveId = r.Id
WHERE r.Id = @ReserveId AND r.CustomerId = @CustomerId ORDER BY i.Id');
INSERT INTO sysProcedures VALUES ('SP_SearchOrderIdStatistic', '@OrderId @CustomerId', '
SELECT i."ردیف", i."کالا", i."تعداد", i."قیمت واحد", i."تخفیف", i."مبلغ"
FROM vwOrderStuff i JOIN tblOrder o ON i.OrderId = o.Id
WHERE o.Id = @OrderId AND o.CustomerId = @CustomerId ORDER BY i.Id');

-- Reservations
INSERT INTO sysProcedures VALUES ('SP_InsertReserve', '@Date @PayTypeId @PayerName @ReceptionName @Price @CustomerId @ResultReserveId @Marketer', '
INSERT INTO tblReserve (Date, PayTypeId, PayerName, ReceptionName, Price, CustomerId, ResultReserveId, Marketer)
VALUES (@Date, @PayTypeId, @PayerName, @ReceptionName, @Price, @CustomerId, @ResultReserveId, @Marketer);
SELECT last_insert_rowid()');
INSERT INTO sysProcedures VALUES ('SP_ReadReserve', '@Id', '
SELECT ReserveId, Date, PayTypeId, PayerName, ReceptionName, Price, CustomerId, ResultReserveId, Name, Tel, Cell,
       BirthDate, MarriageDate, Address, CityStateId, RelationshipWayId, CustomerGroupId, Marketer
FROM vwReserve WHERE ReserveId = @Id');
INSERT INTO sysProcedures VALUES ('SP_ReadReserveStuff', '@ReserveId', '
SELECT "ردیف", Id, "کالا", "تعداد", "قیمت واحد", "تخفیف", "مبلغ", StuffId, Picture FROM vwReserveStuff
WHERE ReserveId = @ReserveId ORDER BY Id');
INSERT INTO sysProcedures VALUES ('SP_ReadReserveCheck', '@ReserveId', '
SELECT "ردیف", Id, "شماره چک", "بانک", "شماره حساب", "تاریخ", "مبلغ" FROM vwCheck WHERE ReserveId = @ReserveId ORDER BY Id');
INSERT INTO sysProcedures VALUES ('SP_UpdateReserve', '@CustomerId @Name @Tel @Cell @BirthDate @MarriageDate @CustomerGroupId @RelationshipWayId @CityStateId @Address @ReserveId @Date @PayTypeId @PayerName @ReceptionName @Price @ResultReserveId @Marketer', '
UPDATE tblCustomer SET Name = @Name, Tel = @Tel, Cell = @Cell, BirthDate = @BirthDate, MarriageDate = @MarriageDate,
    CustomerGroupId = @CustomerGroupId, RelationshipWayId = @RelationshipWayId, CityStateId = @CityStateId, Address = @Address
WHERE Id = @CustomerId;
UPDATE tblReserve SET Date = @Date, PayTypeId = @PayTypeId, PayerName = @PayerName, ReceptionName = @ReceptionName,
    Price = @Price, ResultReserveId = @ResultReserveId, Marketer = @Marketer
WHERE Id = @ReserveId');
INSERT INTO sysProcedures VALUES ('SP_DeleteReserve', '@Id', '
DELETE FROM tblReserve WHERE Id = @Id');
INSERT INTO sysProcedures VALUES ('SP_SearchReserve', '@Name @CustomerGroupName @CityStateName @ResultReserveName @PayTypeName @StartDate @EndDate @Marketer @Tel @Cell', '
SELECT l.* FROM vwReserveList l JOIN vwReserve r ON l.Id = r.ReserveId
WHERE instr(r.Name, @Name) > 0 AND instr(IFNULL(r.Marketer, ''''), @Marketer) > 0
  AND instr(r.Tel, @Tel) > 0 AND instr(IFNULL(r.Cell, ''''), @Cell) > 0
  AND (@CustomerGroupName = '''' OR @CustomerGroupName LIKE ''همه%'' OR r.CustomerGroupName = @CustomerGroupName)
  AND (@CityStateName = '''' OR @CityStateName LIKE ''همه%'' OR r.CityStateName = @CityStateName)
  AND (@ResultReserveName = '''' OR @ResultReserveName LIKE ''همه%'' OR r.ResultReserveName = @ResultReserveName)
  AND (@PayTypeName = '''' OR @PayTypeName LIKE ''همه%'' OR r.PayTypeName = @PayTypeName)
  AND (@StartDate = '''' OR r.Date >= @StartDate) AND (@EndDate = '''' OR r.Date <= @EndDate)
ORDER BY l.Id DESC');
INSERT INTO sysProcedures VALUES ('SP_SearchReserveWithStuff', '@Name @CustomerGroupName @CityStateName @ResultReserveName @PayTypeName @StartDate @EndDate @Stuff @Marketer @Tel @Cell', '
SELECT l.* FROM vwReserveList l JOIN vwReserve r ON l.Id = r.ReserveId
WHERE instr(r.Name, @Name) > 0 AND instr(IFNULL(r.Marketer, ''''), @Marketer) > 0
  AND instr(r.Tel, @Tel) > 0 AND instr(IFNULL(r.Cell, ''''), @Cell) > 0
  AND (@CustomerGroupName = '''' OR @CustomerGroupName LIKE ''همه%'' OR r.CustomerGroupName = @CustomerGroupName)
  AND (@CityStateName = '''' OR @CityStateName LIKE ''همه%'' OR r.CityStateName = @CityStateName)
  AND (@ResultReserveName = '''' OR @ResultReserveName LIKE ''همه%'' OR r.ResultReserveName = @ResultReserveName)
  AND (@PayTypeName = '''' OR @PayTypeName LIKE ''همه%'' OR r.PayTypeName = @PayTypeName)
  AND (@StartDate = '''' OR r.Date >= @StartDate) AND (@EndDate = '''' OR r.Date <= @EndDate)
  AND EXISTS (SELECT 1 FROM vwReserveStuff i WHERE i.ReserveId = r.ReserveId AND instr(i."کالا", @Stuff) > 0)
ORDER BY l.Id DESC');
INSERT INTO sysProcedures VALUES ('SP_SearchReserveById', '@Id', '
SELECT * FROM vwReserveList WHERE Id = @Id');
INSERT INTO sysProcedures VALUES ('SP_ReportReserveBill', '@Id', '
SELECT ReserveId AS Id, Name, Date, CustomerGroupName, CityStateName AS CityState, Tel, Address, PayerName,
       ReceptionName, PayTypeName, Price, PayTypeId
FROM vwReserve WHERE ReserveId = @Id');
INSERT INTO sysProcedures VALUES ('SP_ReportReserveStuffBill', '@Id', '
SELECT "ردیف", Id, "کالا", "تعداد", "قیمت واحد", "تخفیف", "مبلغ", StuffId, Picture FROM vwReserveStuff
WHERE ReserveId = @Id ORDER BY Id');
INSERT INTO sysProcedures VALUES ('SP_ReportReserveCheckBill', '@ReserveId', '
SELECT "ردیف", Id, "شماره چک", "بانک", "شماره حساب", "تاریخ", "مبلغ" FROM vwCheck WHERE ReserveId = @ReserveId ORDER BY Id');

-- Orders
INSERT INTO sysProcedures VALUES ('SP_InsertOrder', '@Date @PayTypeId @Price @CustomerId @Marketer', '
INSERT INTO tblOrder (Date, PayTypeId, Price, CustomerId, Marketer) VALUES (@Date, @PayTypeId, @Price, @CustomerId, @Marketer);
SELECT last_insert_rowid()');
INSERT INTO sysProcedures VALUES ('SP_InsertOrderFromReserve', '@Date @PayTypeId @Price @CustomerId @ReserveId @ReservePrice @Marketer', '
INSERT INTO tblOrder (Date, PayTypeId, Price, CustomerId, ReserveId, ReservePrice, Marketer)
VALUES (@Date, @PayTypeId, @Price, @CustomerId, @ReserveId, @ReservePrice, @Marketer);
SELECT last_insert_rowid()');
-- The newest order of the customer with these details.
INSERT INTO sysProcedures VALUES ('SP_GetOrderIdInserted', '@Name @Tel @Cell @BirthDate @MarriageDate @Address @CityStateId @CustomerGroupId @RelationshipWayId', '
SELECT MAX(o.Id) FROM tblOrder o JOIN tblCustomer c ON o.CustomerId = c.Id
WHERE c.Name = @Name AND c.Tel = @Tel AND c.Cell = @Cell AND c.BirthDate = @BirthDate AND c.MarriageDate = @MarriageDate
  AND c.Address = @Address AND c.CityStateId = @CityStateId AND c.CustomerGroupId = @CustomerGroupId
  AND c.RelationshipWayId = @RelationshipWayId');
-- An order item is priced at its stuff's unit price.
INSERT INTO sysProcedures VALUES ('SP_InsertOrderStuff', '@OrderId @StuffId @Quantity', '
INSERT INTO tblOrderStuff (OrderId, StuffId, Quantity, Price) SELECT @OrderId, Id, @Quantity, Price FROM tblStuff WHERE Id = @StuffId');
INSERT INTO sysProcedures VALUES ('SP_UpdateOrderStuff', '@Id @StuffId @Quantity', '
UPDATE tblOrderStuff SET StuffId = @StuffId, Quantity = @Quantity, Price = (SELECT Price FROM tblStuff WHERE Id = @StuffId)
WHERE Id = @Id');
INSERT INTO sysProcedures VALUES ('SP_DeleteOrderStuff', '@Id', '
DELETE FROM tblOrderStuff WHERE Id = @Id');
INSERT INTO sysProcedures VALUES ('SP_UpdateOrder', '@CustomerId @Name @Tel @Cell @BirthDate @MarriageDate @CustomerGroupId @RelationshipWayId @CityStateId @Address @OrderId @Date @PayTypeId @Price @Marketer', '
UPDATE tblCustomer SET Name = @Name, Tel = @Tel, Cell = @Cell, BirthDate = @BirthDate, MarriageDate = @MarriageDate,
    CustomerGroupId = @CustomerGroupId, RelationshipWayId = @RelationshipWayId, CityStateId = @CityStateId, Address = @Address
WHERE Id = @CustomerId;
UPDATE tblOrder SET Date = @Date, PayTypeId = @PayTypeId, Price = @Price, Marketer = @Marketer WHERE Id = @OrderId');
INSERT INTO sysProcedures VALUES ('SP_DeleteOrder', '@Id', '
DELETE FROM tblOrder WHERE Id = @Id');
INSERT INTO sysProcedures VALUES ('SP_ReadOrder', '@Id', '
SELECT CustomerId, Name, Tel, Cell, BirthDate, MarriageDate, Address, CityStateId, CustomerGroupId, RelationshipWayId,
       OrderId, Date, PayTypeId, Price, ReservePrice, ReserveId, Marketer
FROM vwOrder WHERE OrderId = @Id');
INSERT INTO sysProcedures VALUES ('SP_ReadOrderStuff', '@OrderId', '
SELECT "ردیف", Id, "کالا", "تعداد", "قیمت واحد", "تخفیف", "مبلغ", StuffId, Picture FROM vwOrderStuff
WHERE OrderId = @OrderId ORDER BY Id');
INSERT INTO sysProcedures VALUES ('SP_ReadOrderCheck', '@OrderId', '
SELECT "ردیف", Id, "شماره چک", "بانک", "شماره حساب", "تاریخ", "مبلغ" FROM vwCheck WHERE OrderId = @OrderId ORDER BY Id');
INSERT INTO sysProcedures VALUES ('SP_SearchOrder', '@Name @CustomerGroupName @CityStateName @PayTypeName @StartDate @EndDate @Marketer @Tel @Cell', '
SELECT l.* FROM vwOrderList l JOIN vwOrder o ON l.Id = o.OrderId
WHERE instr(o.Name, @Name) > 0 AND instr(IFNULL(o.Marketer, ''''), @Marketer) > 0
  AND instr(o.Tel, @Tel) > 0 AND instr(IFNULL(o.Cell, ''''), @Cell) > 0
  AND (@CustomerGroupName = '''' OR @CustomerGroupName LIKE ''همه%'' OR o.CustomerGroupName = @CustomerGroupName)
  AND (@CityStateName = '''' OR @CityStateName LIKE ''همه%'' OR o.CityStateName = @CityStateName)
  AND (@PayTypeName = '''' OR @PayTypeName LIKE ''همه%'' OR o.PayTypeName = @PayTypeName)
  AND (@StartDate = '''' OR o.Date >= @StartDate) AND (@EndDate = '''' OR o.Date <= @EndDate)
ORDER BY l.Id DESC');
INSERT INTO sysProcedures VALUES ('SP_SearchOrderWithStuff', '@Name @CustomerGroupName @CityStateName @PayTypeName @StartDate @EndDate @Stuff @Marketer @Tel @Cell', '
SELECT l.* FROM vwOrderList l JOIN vwOrder o ON l.Id = o.OrderId
WHERE instr(o.Name, @Name) > 0 AND instr(IFNULL(o.Marketer, ''''), @Marketer) > 0
  AND instr(o.Tel, @Tel) > 0 AND instr(IFNULL(o.Cell, ''''), @Cell) > 0
  AND (@CustomerGroupName = '''' OR @CustomerGroupName LIKE ''همه%'' OR o.CustomerGroupName = @CustomerGroupName)
  AND (@CityStateName = '''' OR @CityStateName LIKE ''همه%'' OR o.CityStateName = @CityStateName)
  AND (@PayTypeName = '''' OR @PayTypeName LIKE ''همه%'' OR o.PayTypeName = @PayTypeName)
  AND (@StartDate = '''' OR o.Date >= @StartDate) AND (@EndDate = '''' OR o.Date <= @EndDate)
  AND EXISTS (SELECT 1 FROM vwOrderStuff i WHERE i.OrderId = o.OrderId AND instr(i."کالا", @Stuff) > 0)
ORDER BY l.Id DESC');
INSERT INTO sysProcedures VALUES ('SP_SearchOrderById', '@Id', '
SELECT * FROM vwOrderList WHERE Id = @Id');
INSERT INTO sysProcedures VALUES ('SP_SearchOrderId', '@Id', '
SELECT * FROM vwOrderList WHERE Id = @Id');
INSERT INTO sysProcedures VALUES ('SP_ReportOrder', '@Name @CustomerGroupName @CityStateName @ResultDeliveryName @PayTypeName @StartDate @EndDate', '
SELECT l.* FROM vwOrderList l JOIN vwOrder o ON l.Id = o.OrderId
WHERE instr(o.Name, @Name) > 0
  AND (@CustomerGroupName = '''' OR @CustomerGroupName LIKE ''همه%'' OR o.CustomerGroupName = @CustomerGroupName)
  AND (@CityStateName = '''' OR @CityStateName LIKE ''همه%'' OR o.CityStateName = @CityStateName)
  AND (@ResultDeliveryName = '''' OR @ResultDeliveryName LIKE ''همه%'' OR o.ResultDeliveryName = @ResultDeliveryName)
  AND (@PayTypeName = '''' OR @PayTypeName LIKE ''همه%'' OR o.PayTypeName = @PayTypeName)
  AND (@StartDate = '''' OR o.Date >= @StartDate) AND (@EndDate = '''' OR o.Date <= @EndDate)
ORDER BY l.Id DESC');
INSERT INTO sysProcedures VALUES ('SP_ReportOrderBill', '@Id', '
SELECT OrderId AS Id, Date, Name, CustomerGroupName AS CustomerGroup, Tel, Cell, Address, CityStateName AS CityState,
       Price, ReserveId, ReservePrice, PayTypeId
FROM vwOrder WHERE OrderId = @Id');
INSERT INTO sysProcedures VALUES ('SP_ReportOrderStuffBill', '@Id', '
SELECT "ردیف", Id, "کالا", "تعداد", "قیمت واحد", "تخفیف", "مبلغ", StuffId, Picture FROM vwOrderStuff
WHERE OrderId = @Id ORDER BY Id');
INSERT INTO sysProcedures VALUES ('SP_ReportOrderCheckBill', '@OrderId', '
SELECT "ردیف", Id, "شماره چک", "بانک", "شماره حساب", "تاریخ", "مبلغ" FROM vwCheck WHERE OrderId = @OrderId ORDER BY Id');
INSERT INTO sysProcedures VALUES ('SP_OrderBill', '@Id', '
SELECT OrderId AS Id, Name, Address, Date AS OrderDate, Price, PayTypeName, BankComment, PayerName, PayDate,
       DelivererName, ResultDeliveryName
FROM vwOrder WHERE OrderId = @Id');
INSERT INTO sysProcedures VALUES ('SP_OrderStuffBill', '@OrderId', '
SELECT "ردیف", Id, "کالا", "تعداد", "قیمت واحد", "تخفیف", "مبلغ", StuffId, Picture FROM vwOrderStuff
WHERE OrderId = @OrderId ORDER BY Id');
