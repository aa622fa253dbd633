CREATE TABLE QcReagentItem (
  Id bigint PRIMARY KEY,
  MachineId integer,
  ItemId integer,
  Status smallint,
  ReagentId bigint
);
