CREATE TABLE InfoDep (
  Id integer PRIMARY KEY,
  Name varchar,
  Address varchar,
  Status smallint,
  HspId integer,
  WbCode varchar,
  PyCode varchar,
  Contact varchar,
  DepType smallint,
  WhonetWardType varchar,
  WhonetDepartment varchar,
  WardCode varchar,
  WardName varchar,
  Display smallint
);
