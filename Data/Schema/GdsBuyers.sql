CREATE TABLE GdsBuyers (
  Id bigint PRIMARY KEY,
  BuyersId bigint,
  Status smallint,
  GdsBasisId integer,
  Size integer,
  Price numeric,
  Unit smallint,
  Factory integer,
  Approval varchar,
  DepId integer,
  Code varchar
);
