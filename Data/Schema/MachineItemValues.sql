CREATE TABLE MachineItemValues (
  Id bigint PRIMARY KEY,
  MachineId integer,
  ItemId integer,
  Values varchar,
  WbCode varchar,
  PyCode varchar
);
