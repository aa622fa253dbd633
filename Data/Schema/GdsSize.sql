CREATE TABLE GdsSize (
  Id integer PRIMARY KEY,
  SizeId integer,
  GdsBasisId integer,
  Status smallint
);
