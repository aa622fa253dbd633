CREATE TABLE MachineItemExtra (
  Id bigint PRIMARY KEY,
  MachineId integer,
  ItemId integer,
  StandardDev varchar,
  Mean varchar
);
