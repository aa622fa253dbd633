CREATE TABLE QcItemSpc (
  Id bigint PRIMARY KEY,
  ItemId integer,
  MachineId integer,
  SpcId integer,
  Status smallint,
  Type smallint
);
