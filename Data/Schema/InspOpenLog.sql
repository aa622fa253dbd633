CREATE TABLE InspOpenLog (
  Id bigint PRIMARY KEY,
  ApplyGroupId bigint,
  ExternalId varchar,
  OpenType smallint,
  Content varchar,
  OpenTime timestamp,
  OpenName varchar,
  OpenId bigint,
  DepId integer
);
