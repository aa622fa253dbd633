CREATE TABLE DictMediNote (
  Id bigint PRIMARY KEY,
  RangeType smallint,
  RangeId bigint,
  Note varchar
);
