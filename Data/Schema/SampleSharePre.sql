CREATE TABLE SampleSharePre (
  Id bigint PRIMARY KEY,
  PreId bigint,
  ShareId bigint,
  Status smallint
);
