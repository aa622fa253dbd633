CREATE TABLE SampleShareTat (
  Id bigint PRIMARY KEY,
  ShareId bigint,
  TatId bigint,
  Status smallint
);
