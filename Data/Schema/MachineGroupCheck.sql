CREATE TABLE MachineGroupCheck (
  MachineId integer,
  GroupId bigint,
  ItemId bigint,
  Id bigint PRIMARY KEY,
  Status smallint
);
