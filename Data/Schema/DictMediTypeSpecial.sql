CREATE TABLE DictMediTypeSpecial (
  Id bigint PRIMARY KEY,
  Status smallint,
  MediType smallint,
  RangeType smallint,
  RangeId bigint,
  MediId integer
);
