CREATE TABLE MachineGerm (
  Id bigint PRIMARY KEY,
  MachineId integer,
  GermId integer,
  Status smallint,
  ChannelNumber varchar,
  "order" integer
);
