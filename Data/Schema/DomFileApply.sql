CREATE TABLE DomFileApply (
  Id bigint PRIMARY KEY,
  FileCode bigint,
  ApplyId bigint,
  Status smallint,
  CreateTime timestamp
);
