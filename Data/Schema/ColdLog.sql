CREATE TABLE ColdLog (
  Id bigint PRIMARY KEY,
  ColdNumber varchar,
  CreateTime timestamp,
  Temperature numeric,
  Humidity numeric,
  HspId integer,
  Longitude numeric,
  Latitude numeric,
  Address varchar
);
