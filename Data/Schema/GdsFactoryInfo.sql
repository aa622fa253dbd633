CREATE TABLE GdsFactoryInfo (
  Id integer PRIMARY KEY,
  Status smallint,
  Name varchar
);
