CREATE TABLE InfoDealers (
  Id integer PRIMARY KEY,
  CenterHspId integer,
  Name varchar,
  Address varchar,
  Code varchar,
  Status smallint,
  InvoiceTitle varchar,
  PreFlag smallint,
  Number bigint,
  Level smallint,
  Url varchar
);
