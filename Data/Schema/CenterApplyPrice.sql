CREATE TABLE CenterApplyPrice (
  Id bigint PRIMARY KEY,
  ApplyGroupId bigint,
  Price numeric,
  CenterHspId integer,
  HspId integer,
  DictFeeId bigint,
  Count smallint,
  InspPrice numeric,
  Status smallint
);
