CREATE TABLE GdsBuyersInfo (
  Id bigint PRIMARY KEY,
  Name varchar,
  DepId integer,
  Note varchar,
  Status smallint,
  Contact varchar,
  Address varchar,
  PyName varchar,
  WbCode varchar
);
