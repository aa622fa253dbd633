CREATE TABLE MachineGroupItem (
  Id bigint PRIMARY KEY,
  MachineId integer,
  GroupId integer,
  ItemId bigint,
  ItemOrder integer,
  ItemOrderMachine integer,
  Status smallint,
  GroupReportId smallint
);
