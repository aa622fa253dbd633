CREATE TABLE MachineMedi (
  Id bigint PRIMARY KEY,
  MachineId integer,
  MediId integer,
  Status smallint,
  ChannelNumber varchar,
  "order" integer
);
