CREATE TABLE MachineScope (
  Id bigint PRIMARY KEY,
  MachineId bigint,
  SampleId bigint,
  ItemId bigint,
  AgeId bigint,
  Bound varchar,
  BoundType smallint,
  Status smallint,
  SampleFomartId integer,
  DangerFlag smallint,
  Description varchar,
  DepId varchar
);
