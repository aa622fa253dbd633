CREATE TABLE CenterArea (
  Id bigint PRIMARY KEY,
  Name varchar,
  Status smallint
);
