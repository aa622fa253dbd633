CREATE TABLE InspPrintLog (
  Id bigint PRIMARY KEY,
  ExternalId varchar,
  OperId bigint,
  OperName varchar,
  PrintTime timestamp,
  PrintType integer,
  BeginOperTime timestamp,
  EndOperTime timestamp,
  Content varchar,
  DepId integer
);
