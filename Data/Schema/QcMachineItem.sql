CREATE TABLE QcMachineItem (
  Id bigint PRIMARY KEY,
  MachineId integer,
  ItemId bigint,
  Name varchar,
  Status smallint,
  Formula varchar,
  ChannelNumber varchar,
  Type smallint,
  ExtractNumber smallint
);
