CREATE TABLE MachineItemChannel (
  Id bigint PRIMARY KEY,
  MachineId integer,
  ItemId integer,
  ChannelNumber varchar
);
