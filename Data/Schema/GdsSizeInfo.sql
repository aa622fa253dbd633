CREATE TABLE GdsSizeInfo (
  Id integer PRIMARY KEY,
  Status smallint,
  Name varchar
);
