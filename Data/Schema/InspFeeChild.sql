CREATE TABLE InspFeeChild (
  Id bigint PRIMARY KEY,
  MainFee bigint,
  ChildFee bigint,
  HspId integer,
  Status smallint
);
