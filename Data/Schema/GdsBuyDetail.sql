CREATE TABLE GdsBuyDetail (
  Id bigint PRIMARY KEY,
  BuyId bigint,
  ConfirmDate timestamp,
  ConfirmName varchar,
  ConfirmId bigint,
  ConfirmNumber numeric,
  Status smallint
);
