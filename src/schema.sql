CREATE TABLE IF NOT EXISTS Users (UserID TEXT, UserName, UserType, Password TEXT);
CREATE TABLE IF NOT EXISTS Menu (UserType, MenuName, ScreenID INTEGER);
CREATE TABLE IF NOT EXISTS Customer (CustCode TEXT, CustName, UserID TEXT, AreaCode, CreditDays INTEGER, TS INTEGER);
CREATE TABLE IF NOT EXISTS Product (Code TEXT, name, Price, Outstanding);
CREATE TABLE IF NOT EXISTS Company (CompanyID, CompanyName);
CREATE TABLE IF NOT EXISTS Area (AreaCode, AreaName, TS INTEGER);
CREATE TABLE IF NOT EXISTS ConfigurationData (ConfigKey, ConfigValue, TS INTEGER);
CREATE TABLE IF NOT EXISTS MobileOfflineDataSyncSettings (SettingName, SettingValue, TS INTEGER);
CREATE TABLE IF NOT EXISTS ScrollMessage (Message, TS INTEGER);
CREATE TABLE IF NOT EXISTS Stock (CompanyID, Code, Qty, TS INTEGER);
CREATE TABLE IF NOT EXISTS UserOrderSeqNumber (UserID TEXT, UserType, SeqNo INTEGER, TS INTEGER);
CREATE TABLE IF NOT EXISTS OrderHeader (CompanyID TEXT, SeqNo INTEGER, TranYear INTEGER, CustCode TEXT, UserID TEXT, OrderDate, TS INTEGER);
CREATE TABLE IF NOT EXISTS OrderItem (CompanyID TEXT, SeqNo INTEGER, TranYear INTEGER, Code, Qty NUMERIC, Rate NUMERIC);
CREATE TABLE IF NOT EXISTS Bill (CompanyID TEXT, SeqNo INTEGER, TranYear INTEGER, CustCode TEXT, BillDate, Amount NUMERIC, Balance NUMERIC, TS INTEGER);
CREATE TABLE IF NOT EXISTS BillItem (CompanyID TEXT, SeqNo INTEGER, TranYear INTEGER, Code, Qty NUMERIC, Rate NUMERIC);
CREATE TABLE IF NOT EXISTS Receipt (CompanyID, CustCode, UserID, ReceiptDate, Amount NUMERIC, TS INTEGER);
CREATE VIEW IF NOT EXISTS CustomerTransactionHistory AS
    SELECT CustCode, CompanyID, BillDate AS TranDate, 'Bill' AS TranType, Amount, TS FROM Bill
    UNION ALL SELECT CustCode, CompanyID, ReceiptDate, 'Receipt', Amount, TS FROM Receipt;
