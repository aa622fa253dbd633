CREATE TABLE DictMediTemplateMedi (
  Id bigint PRIMARY KEY,
  MediId integer,
  Status smallint,
  "order" integer,
  TemplateId bigint
);
