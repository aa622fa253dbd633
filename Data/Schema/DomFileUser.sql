CREATE TABLE DomFileUser (
  Id bigint PRIMARY KEY,
  Status smallint,
  FileCode bigint,
  UserId bigint,
  Type smallint,
  RelId bigint,
  CreateTime timestamp
);
