CREATE TABLE DictMachineType (
  Id integer PRIMARY KEY,
  Status smallint,
  Name varchar,
  Type smallint,
  Validity integer
);
