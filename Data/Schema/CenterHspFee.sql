CREATE TABLE CenterHspFee (
  Id bigint PRIMARY KEY,
  FeeId bigint,
  Status smallint,
  HspId integer,
  DictFeeId bigint
);
