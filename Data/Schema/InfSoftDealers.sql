CREATE TABLE InfSoftDealers (
  Id bigint PRIMARY KEY,
  SoftId integer,
  Status smallint,
  DealersId bigint
);
