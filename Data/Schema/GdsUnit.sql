CREATE TABLE GdsUnit (
  Id bigint PRIMARY KEY,
  GdsBuyersId bigint,
  Transform smallint,
  Unit smallint,
  AfterUnit smallint
);
