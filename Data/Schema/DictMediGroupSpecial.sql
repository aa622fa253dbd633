CREATE TABLE DictMediGroupSpecial (
  Id bigint PRIMARY KEY,
  Status smallint,
  MediGroup smallint,
  RangeType smallint,
  RangeId bigint,
  MediId integer
);
