CREATE TABLE ContagionType (
  Id bigint PRIMARY KEY,
  Status smallint,
  Type smallint,
  ContagionId integer,
  SubType smallint
);
