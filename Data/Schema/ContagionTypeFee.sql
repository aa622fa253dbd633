CREATE TABLE ContagionTypeFee (
  Id bigint PRIMARY KEY,
  Status smallint,
  ContagionId integer,
  SubType smallint,
  DictFeeId bigint
);
