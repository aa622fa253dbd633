CREATE TABLE BasDealersHsp (
  Id bigint PRIMARY KEY,
  DealersId bigint,
  HspId integer,
  Status smallint
);
