CREATE TABLE DictGroupReport (
  Id bigint PRIMARY KEY,
  Name varchar,
  PrintLayout smallint,
  FileName varchar,
  Status smallint
);
