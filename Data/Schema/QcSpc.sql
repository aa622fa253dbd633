CREATE TABLE QcSpc (
  Id integer PRIMARY KEY,
  Status smallint,
  Type smallint,
  Note varchar,
  ImageNote varchar,
  Name varchar
);
