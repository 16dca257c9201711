-- HOLIDAY: the holidays of the Resources product family, written from HolidayBase.GetSchemaTable
-- for SQLite, which stands in for the product's database server (GETDATE() becomes the local time).
CREATE TABLE HOLIDAY (
    ADDBY VARCHAR(30) NULL,
    ADDDTTM DATETIME NULL DEFAULT (datetime('now', 'localtime')),
    COMMENTS VARCHAR(300) NULL,
    HOLDATE DATETIME NOT NULL PRIMARY KEY,
    MODBY VARCHAR(30) NULL,
    MODDTTM DATETIME NULL
);
