CREATE TABLE BasProfMachine (
  Id bigint PRIMARY KEY,
  ProfId integer,
  MachineId integer,
  Status smallint
);
