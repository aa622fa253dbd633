CREATE TABLE BasDict (
  ClassNo integer,
  ClassName varchar,
  SubClassNo integer,
  SubClassName varchar,
  Describe varchar,
  Status smallint
);
