CREATE TABLE ColdBatchRel (
  Id bigint PRIMARY KEY,
  BatchId bigint,
  ColdNumber varchar,
  Status smallint
);
