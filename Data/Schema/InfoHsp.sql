CREATE TABLE InfoHsp (
  Id integer PRIMARY KEY,
  Name varchar,
  Address varchar,
  Status smallint,
  ProvinceId smallint,
  Level smallint,
  RoleLevel smallint,
  Province varchar,
  Class smallint,
  CityId integer,
  PyCode varchar,
  WbCode varchar,
  CenterUrl varchar,
  Phone varchar,
  Email varchar,
  ReportPrefix varchar
);
